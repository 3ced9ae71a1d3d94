using UnityEngine;

/// <summary>
/// Spins the object clockwise continuously.
/// </summary>
public class RotationAnim : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		// Negative z turns clockwise; speed replaces time, so one turn takes about 360/110 s.
		iTween.RotateBy(gameObject, iTween.Hash("z", -360, "looptype", iTween.LoopType.loop, "speed", 110f, "easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
