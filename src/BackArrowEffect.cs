using UnityEngine;

/// <summary>
/// Nudges the arrow 0.5 units left and back forever, taking the start position from Start.
/// </summary>
public class BackArrowEffect : MonoBehaviour {
	

	
	// Use this for initialization
	void Start () {
		 
		// z is forced to 0 whatever the object's starting depth.
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x-0.5f,gameObject.transform.position.y,0f),
		                                   "easeType", iTween.EaseType.easeOutBack,
		                                   "time",0.5f,
		                                   "loopType",iTween.LoopType.pingPong));
	 
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
