using UnityEngine;

/// <summary>
/// Same wobble as ButtonEffect but from +5 to -1 degrees, at 20 degrees per second.
/// </summary>
public class ButtonEffect123 : MonoBehaviour {
	 
	// Use this for initialization
	void Start () {
		transform.Rotate(new Vector3(0f,0f,5f)); 
		iTween.RotateTo(gameObject, iTween.Hash("z",-1f,
		                                        "loopType",iTween.LoopType.pingPong,"speed",20.0f,
		                                        "easeType", iTween.EaseType.linear));
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
