using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Walks the sprite by (xAxis, yAxis) and back forever, mirroring it at each turn.
/// </summary>
public class ToAndFro : MonoBehaviour {

    public float xAxis;
    public float yAxis;
    public float time;
	// Use this for initialization
	void Start () {
        StartCoroutine(toandfro());
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Each pass waits 0.1s, moves out, flips, moves back, flips again, then starts a new coroutine.
    /// </summary>
    IEnumerator toandfro()
    {
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(gameObject, iTween.Hash("x", gameObject.transform.position.x + xAxis, "y",
              gameObject.transform.position.y + yAxis, "time", time,"easeType",iTween.EaseType.linear));
        // Waiting exactly time lets the move finish before the flip.
        yield return new WaitForSeconds(time);
        gameObject.GetComponent<tk2dSprite>().FlipX = !gameObject.GetComponent<tk2dSprite>().FlipX;
        // Position is read after the first move, so this returns to the start point.
        iTween.MoveTo(gameObject, iTween.Hash("x", gameObject.transform.position.x - xAxis, "y",
              gameObject.transform.position.y - yAxis, "time", time,"easeType",iTween.EaseType.linear));
        yield return new WaitForSeconds(time);
        gameObject.GetComponent<tk2dSprite>().FlipX = !gameObject.GetComponent<tk2dSprite>().FlipX;
        // A fresh coroutine is started each cycle instead of looping in place.
        StartCoroutine(toandfro());
       
    }
    void onGems(int i)
    {
        // Hides the object named "gm" plus i by setting its alpha to zero.
        GameObject.Find("gm"+i).GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
    }
}
