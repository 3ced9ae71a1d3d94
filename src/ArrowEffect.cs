using UnityEngine;

/// <summary>
/// Pulses this object's x scale toward 0.45 and back forever.
/// </summary>
public class ArrowEffect : MonoBehaviour {
	

	
	// Use this for initialization
	void Start () {
		// Speed, not time, sets the pace, so how long each swing takes depends on the starting
		// scale.
		iTween.ScaleTo(gameObject,iTween.Hash("x",0.45f,
		                                                    "loopType",iTween.LoopType.pingPong,
		                                                    "speed",0.03f,
		                                                  "easeType", iTween.EaseType.linear));
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
