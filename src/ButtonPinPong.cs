/*
 * Makes its object pulse forever by tweening its scale to 1,1 over half a second with an elastic
 * ease, in a ping-pong loop.
 */
using UnityEngine;

public class ButtonPinPong : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("x",1f,"y",1f,
		                                       "time",0.5f,
		                                       "easetype", iTween.EaseType.easeOutElastic,
		                                       "loopType",iTween.LoopType.pingPong));
	}
}
