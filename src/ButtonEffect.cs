using UnityEngine;

/// <summary>
/// Wobbles the button between +5 and -5 degrees on z without end.
/// </summary>
public class ButtonEffect : MonoBehaviour {
	 
	// Use this for initialization
	void Start () {
		// The first tilt to +5 gives the ping-pong a full 10-degree swing.
		transform.Rotate(new Vector3(0f,0f,5f)); 
		iTween.RotateTo(gameObject, iTween.Hash("z",-5f,
		                                        "loopType",iTween.LoopType.pingPong,"speed",45.0f,
		                                        "easeType", iTween.EaseType.linear));
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
