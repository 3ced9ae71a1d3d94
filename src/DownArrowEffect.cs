using UnityEngine;

/// <summary>
/// Nudges the object 0.5 units down and back forever, taking the start position from Start.
/// </summary>
public class DownArrowEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// z is forced to 0 whatever the object's starting depth.
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x,gameObject.transform.position.y-0.5f,0f),
		                                   "easeType", iTween.EaseType.easeOutBack,
		                                   "time",0.5f,
		                                   "loopType",iTween.LoopType.pingPong));
	}
}
