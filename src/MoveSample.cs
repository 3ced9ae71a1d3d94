/*
 * Endlessly ping-pongs the object one unit along x after a 0.1-second delay.
 */
using UnityEngine;

public class MoveSample : MonoBehaviour {
	
	void Start ()
	{
		iTween.MoveBy(gameObject, iTween.Hash("x", 1, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", .1));
	}
}
