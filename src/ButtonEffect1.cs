/*
 * Starts two looping ping-pong tweens when the object starts. One scales x toward 0.98 and the
 * other rotates z toward -5, both linear at fixed speeds, so the object keeps pulsing and
 * wobbling.
 */
using UnityEngine;

public class ButtonEffect1 : MonoBehaviour {
	 
	// Use this for initialization
	void Start () {
		
		iTween.ScaleTo(gameObject, iTween.Hash("x",0.98,
		                                        "loopType",iTween.LoopType.pingPong,"speed",0.1f,
		                                        "easeType", iTween.EaseType.linear));
		iTween.RotateTo(gameObject, iTween.Hash("z",-5f,
		                                        "loopType",iTween.LoopType.pingPong,"speed",10.0f,
		                                        "easeType", iTween.EaseType.linear));
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
