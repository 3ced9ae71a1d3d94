/*
 * Moves an object from its start toward (finalx, finaly) over time seconds, again and again. After
 * the same time, the coroutine snaps it back to (initialx, initialy) and calls moveLeft again.
 */
using UnityEngine;
using System.Collections;

public class CloudEffect : MonoBehaviour {
	public float finalx,finaly,time,initialx,initialy;

	// Use this for initialization
	void Start () {
		moveLeft ();
	}
	void moveLeft()
	{
				StartCoroutine (reposition ());
				iTween.MoveTo (gameObject, iTween.Hash ("x", finalx, "y", finaly, "time", time, "easeType", iTween.EaseType.linear)); 
		}
	IEnumerator reposition()
	{
		yield  return new WaitForSeconds (time);
				gameObject.transform.position = new Vector2 (initialx, initialy);
				moveLeft ();
		}
	 
	// Update is called once per frame
	void Update () {

	}
}
