using UnityEngine;

public class Effect45 : MonoBehaviour {
	

	// Use this for initialization
	void Start () 
	{
		// Ping-pong loop between the starting x scale and 0.98, so the object pulses on x.
		iTween.ScaleTo(gameObject, iTween.Hash("x", (.98), "loopType", iTween.LoopType.pingPong, "speed", (.1f), "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	}
}
