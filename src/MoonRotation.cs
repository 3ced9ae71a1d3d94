using UnityEngine;

public class MoonRotation : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
		// Turns the object once at start, then once more each frame.
		transform.Rotate(0, 0, -2.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
		// A fixed step per frame, so the spin speed follows the frame rate rather than time.
		transform.Rotate(0, 0, -2.5f);
		
	}
}
