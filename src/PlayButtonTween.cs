/*
 * Pulses this object toward a scale of 1.06, one second each way, repeating forever.
 */
using UnityEngine;

public class PlayButtonTween : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		iTween.ScaleTo(gameObject, iTween.Hash ("scale", new Vector3 (1.06f, 1.06f, 0f), "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
