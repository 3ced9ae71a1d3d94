/*
 * Acts as the drop target in a drag-and-drop dressing scene. Start zeroes the shared GameManager
 * counters and clears its Test and check flags. On a trigger, an object named character or van
 * gets its sprite scale set and this object is destroyed. Any object tagged pickitem is animated
 * into place, made non-draggable, reparented to frontlayer, counted, and celebrated with a sound
 * and particles. When the count reaches the scene's total, the camera and three other objects are
 * reparented under BG. The total is 3 in scenes 2 to 8 and 4 in scenes 9 to 11.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {
	public GameObject[] insect, Wound; 
	public GameObject[] insect1, Wound1;
	public int i; 
	/// <summary>
	/// Holds the most recent pickitem that entered; each new one overwrites it.
	/// </summary>
	public GameObject other1;
	public GameObject[] bags;

	// Use this for initialization

	void Start () {

		// counter is checked with == in OnTriggerEnter2D, so it must start at 0 for the third or
		// fourth drop to match exactly. A stale value already past the total would never match.
		GameManager.Instance.counter = 0;
		GameManager.Instance.colourcounter = 0; 

		// Clears the shared Test flags so this scene starts with all of them false.
		GameManager.Instance.Test2 = false;
		GameManager.Instance.Test1 = false;
		GameManager.Instance.Test2 = false;
		GameManager.Instance.Test3 = false;
		GameManager.Instance.Test10 = false;
		GameManager.Instance.Test11 = false;
		GameManager.Instance.Test12 = false;
		GameManager.Instance.Test13 = false;
		GameManager.Instance.Test14 = false;
		GameManager.Instance.Test15 = false;
		
		// Clears check1 through check29 on the shared instance.
		GameManager.Instance.check1 = false;
		GameManager.Instance.check1 = false;
		GameManager.Instance.check2 = false;
		GameManager.Instance.check3 = false;
		GameManager.Instance.check4 = false;
		GameManager.Instance.check5 = false;
		GameManager.Instance.check6 = false;
		GameManager.Instance.check7 = false;
		GameManager.Instance.check8 = false;
		GameManager.Instance.check9 = false;
		GameManager.Instance.check10 = false;
		GameManager.Instance.check11 = false;
		GameManager.Instance.check12 = false;
		GameManager.Instance.check13 = false;
		GameManager.Instance.check14 = false;
		GameManager.Instance.check15 = false;
		GameManager.Instance.check16 = false;
		GameManager.Instance.check17 = false;
		GameManager.Instance.check18 = false;
		GameManager.Instance.check19 = false;
		GameManager.Instance.check20 = false;
		GameManager.Instance.check21 = false;
		GameManager.Instance.check22 = false;
		GameManager.Instance.check23 = false;
		GameManager.Instance.check24 = false;
		GameManager.Instance.check25 = false;
		GameManager.Instance.check26 = false;
		GameManager.Instance.check27 = false;
		GameManager.Instance.check28 = false;
		GameManager.Instance.check29 = false;
		
		
		GameManager.Instance.counter1 = 0;
	}

	/// <summary>
	/// Runs whenever another 2D collider enters this object's trigger. The three tests are separate
	/// ifs, not else-ifs. Destroy only removes this object at the end of the frame, so the rest of
	/// the method still runs after it.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other) {
		
		// Meeting the object named character destroys this one and mirrors the character's sprite
		// with an x scale of -1.
		if (other.gameObject.name == "character") {
			
			Destroy (gameObject);
			other.gameObject.GetComponent<tk2dSprite>().scale = new Vector2(-1.0f,1.0f);
			
			
		}
		// The van case does the same but sets an unmirrored scale of 1,1.
		if (other.gameObject.name == "van") {
		
			Destroy (gameObject);
			other.gameObject.GetComponent<tk2dSprite>().scale = new Vector2(1.0f,1.0f);
			
		}

		// A pickitem is a dropped item: it is locked in place, animated to its slot and counted
		// toward the scene total.
		if (other.gameObject.tag == "pickitem") {
			other1 = other.gameObject;

			GameManager.Instance.test1 = false;
			// In scene 2, Dress2's sprite is swapped on any item drop, not only when Dress2 itself
			// is the item. The sprite id is looked up by name in Dress2's own collection.
			if (Application.loadedLevel == 2) {
				
				GameObject.Find ("Dress2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("Dress2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1_0056_57"));
			}
			// In scene 4, every dropped item is shrunk to 0.8 before it moves.
			if (Application.loadedLevel == 4) {
				
				other.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
				
			}
			// A sorting order of 55 draws the dropped item above sprites with lower orders.
			other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 55;
			// Default target is local (0.242, -0.087), reached with a bounce ease after a 0.1 s
			// delay. The name checks below start further tweens on the same object with other
			// targets.
			iTween.MoveTo (other1.gameObject, iTween.Hash ("x", 0.242f, "y", -0.087f,"time",1.0f, "islocal",true,"delay",.1f,"easeType", iTween.EaseType.easeOutBounce,"looptype", iTween.LoopType.none)); 
				

				// Scene 2 gives some items, matched by name, their own local target points. Items
				// not listed keep only the default tween.
				if (Application.loadedLevel == 2) {
					
					if (other.gameObject.name == "Dress2") {
						
						iTween.MoveTo (GameObject.Find ("Dress2"), iTween.Hash ("x", 0.242f, "y", 0.15f,"time",1.0f, "islocal",true,"delay",.1f,"easeType", iTween.EaseType.easeOutBounce,"looptype", iTween.LoopType.none));
					}
					if (other.gameObject.name == "Necklace1") {
						
						iTween.MoveTo (GameObject.Find ("Necklace1"), iTween.Hash ("x", -0.2973954f, "y", -0.319f,"time",1.0f, "islocal",true,"delay",.1f,"easeType", iTween.EaseType.easeOutBounce,"looptype", iTween.LoopType.none));
					}
					if (other.gameObject.name == "Purse5") {
						
						iTween.MoveTo (GameObject.Find ("Purse5"), iTween.Hash ("x", 0.7551146f, "y", -0.2650195f,"time",1.0f, "islocal",true,"delay",.1f,"easeType", iTween.EaseType.easeOutBounce,"looptype", iTween.LoopType.none));
					}
			}
				// With the collider off and DDrag removed, the item can't be dragged or trigger
				// again, so each item adds only one to counter.
				other.gameObject.GetComponent<BoxCollider2D>().enabled = false;
		
				Destroy (other.gameObject.GetComponent<DDrag>());
				// Counts completed drops; the threshold tests below read the new value right after
				// this increment.
				GameManager.Instance.counter++;
				

				// frontlayer, goodsound and Starsparticles are looked up by name on every drop, so
				// all three must exist in every scene that uses this script.
				other.gameObject.transform.parent = GameObject.Find ("frontlayer").transform;
				GameObject.Find ("goodsound").GetComponent<AudioSource>().Play ();
				GameObject.Find ("Starsparticles").GetComponent<ParticleSystem>().Play ();
				
				// Scene 11 places each named item at its own local point; Tile is also scaled to
				// 0.6 before its move.
				if (Application.loadedLevel == 11) {
					
					if (other.gameObject.name == "Necklace4") {
						
						iTween.MoveTo (GameObject.Find ("Necklace4"), iTween.Hash ("x", 0.1078113f, "y", -0.2441816f,"time",1.0f, "islocal",true,"delay",.1f,"easeType", iTween.EaseType.easeOutBounce,"looptype", iTween.LoopType.none));
					}
					if (other.gameObject.name == "Dress6") {
					
						iTween.MoveTo (GameObject.Find ("Dress6"), iTween.Hash ("x", -0.1973954f, "y", 0.21f,"time",1.0f, "islocal",true,"delay",.1f,"easeType", iTween.EaseType.easeOutBounce,"looptype", iTween.LoopType.none));
					}
					if (other.gameObject.name == "Tile") {
						
						GameObject.Find ("Tile").transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
						iTween.MoveTo (GameObject.Find ("Tile"), iTween.Hash ("x", 0.5510791f, "y", -0.2441816f,"time",1.0f, "islocal",true,"delay",.1f,"easeType", iTween.EaseType.easeOutBounce,"looptype", iTween.LoopType.none));
					}
					if (other.gameObject.name == "Purse8") {
	
						iTween.MoveTo (GameObject.Find ("Purse8"), iTween.Hash ("x", 0.242f, "y", 0.21f,"time",1.0f, "islocal",true,"delay",.1f,"easeType", iTween.EaseType.easeOutBounce,"looptype", iTween.LoopType.none));
					}
				}
			
				// Moving the camera, Speedbtn1, Speedbtn and Baar under BG makes them follow BG's
				// transform from then on. Scenes 9, 10 and 11 do this on the fourth drop.
				if (Application.loadedLevel == 11 && GameManager.Instance.counter == 4)
				{
					GameObject.Find ("tk2dCamera").transform.parent = GameObject.Find ("BG").transform;
					
					GameObject.Find ("Speedbtn1").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Speedbtn").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Baar").transform.parent = GameObject.Find ("BG").transform;
					
				}
				
				if (Application.loadedLevel == 9 && GameManager.Instance.counter == 4)
				{
					GameObject.Find ("tk2dCamera").transform.parent = GameObject.Find ("BG").transform;
					
					GameObject.Find ("Speedbtn1").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Speedbtn").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Baar").transform.parent = GameObject.Find ("BG").transform;
					
				}
				if (Application.loadedLevel == 10 && GameManager.Instance.counter == 4)
				{
					GameObject.Find ("tk2dCamera").transform.parent = GameObject.Find ("BG").transform;
					
					GameObject.Find ("Speedbtn1").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Speedbtn").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Baar").transform.parent = GameObject.Find ("BG").transform;
					
				}
				// Scenes 2 to 8 do the same on the third drop. For example, in scene 3 the drop
				// that raises counter from 2 to 3 matches once; a later drop making it 4 does not
				// match.
				if (Application.loadedLevel == 2 && GameManager.Instance.counter == 3)
				{
					GameObject.Find ("tk2dCamera").transform.parent = GameObject.Find ("BG").transform;
					
					GameObject.Find ("Speedbtn1").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Speedbtn").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Baar").transform.parent = GameObject.Find ("BG").transform;
					
				}
				if (Application.loadedLevel == 3 && GameManager.Instance.counter == 3)
				{
					GameObject.Find ("tk2dCamera").transform.parent = GameObject.Find ("BG").transform;
					
					GameObject.Find ("Speedbtn1").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Speedbtn").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Baar").transform.parent = GameObject.Find ("BG").transform;
					
				}
				if (Application.loadedLevel == 4 && GameManager.Instance.counter == 3)
				{
					GameObject.Find ("tk2dCamera").transform.parent = GameObject.Find ("BG").transform;
					
					GameObject.Find ("Speedbtn1").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Speedbtn").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Baar").transform.parent = GameObject.Find ("BG").transform;
					
				}
				if (Application.loadedLevel == 5 && GameManager.Instance.counter == 3)
				{
					GameObject.Find ("tk2dCamera").transform.parent = GameObject.Find ("BG").transform;
					
					GameObject.Find ("Speedbtn1").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Speedbtn").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Baar").transform.parent = GameObject.Find ("BG").transform;
					
				}
				if (Application.loadedLevel == 6 && GameManager.Instance.counter == 3)
				{
					GameObject.Find ("tk2dCamera").transform.parent = GameObject.Find ("BG").transform;
					
					GameObject.Find ("Speedbtn1").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Speedbtn").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Baar").transform.parent = GameObject.Find ("BG").transform;
					
				}
				if (Application.loadedLevel == 7 && GameManager.Instance.counter == 3)
				{
					GameObject.Find ("tk2dCamera").transform.parent = GameObject.Find ("BG").transform;
					
					GameObject.Find ("Speedbtn1").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Speedbtn").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Baar").transform.parent = GameObject.Find ("BG").transform;
					
				}
				if (Application.loadedLevel == 8 && GameManager.Instance.counter == 3)
				{
					GameObject.Find ("tk2dCamera").transform.parent = GameObject.Find ("BG").transform;
					
					GameObject.Find ("Speedbtn1").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Speedbtn").transform.parent = GameObject.Find ("BG").transform;
					GameObject.Find ("Baar").transform.parent = GameObject.Find ("BG").transform;
					
				}
			}
		
		
		
			}
	
	// Update is called once per frame
void Update () {
	}
	
}
