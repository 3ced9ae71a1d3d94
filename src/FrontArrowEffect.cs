using UnityEngine;

public class FrontArrowEffect : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
		// The target is taken from the starting position once, 0.3 to the left with z set to 0;
		// easeOutBack overshoots at each end.
		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x -0.3f , gameObject.transform.position.y , 0),"easeType", iTween.EaseType.easeOutBack, "time", (1.0f), "loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
