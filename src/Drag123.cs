/*
 * Lets items in several scenes be picked up, have effects and sound run while held, and snap back
 * on release. OnMouseDown records the press offset and start position in shared state, raises the
 * sprite sorting order of named items and plays pick-up effects. OnMouseDrag tests the pointer's
 * world position against a target renderer's bounds and may lock an item in place by removing this
 * component. OnMouseUp restores the saved position, lowers the sorting orders again, adds release
 * effects, and then raises ActionUpEvent. Behaviour is chosen by the scene's build index from
 * Application.loadedLevel and by exact, case-sensitive GameObject names.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity adds a BoxCollider2D with this component if none is present, and the OnMouse callbacks
/// below only fire when the pointer hits a collider on this object.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag123 : MonoBehaviour {

	/// <summary>
	/// Static, so every instance shares one slot: each press overwrites it, and OnMouseUp restores
	/// whatever the most recent press saved.
	/// </summary>
	public static Vector2 setPosOnUP;

	/// <summary>
	/// Never assigned in this class, so its z is always 0 and every ScreenToWorldPoint call here
	/// passes a depth of 0.
	/// </summary>
	Vector3 screenPoint;
	/// <summary>
	/// Object position minus the pointer's world point at press time, so the pointer's grab point
	/// stays fixed on the item. Example: item at (2,1) and press at (1.5,1) gives offset (0.5,0); a
	/// later pointer at (3,2) yields curPosition (3.5,2).
	/// </summary>
	Vector3 offset;

	int count;
	/// <summary>
	/// Set in the Inspector; on release of a "girlitem" each entry's tk2dSprite order is reset to
	/// 11, so every entry needs that component.
	/// </summary>
	public GameObject[] arrays; 


	/// <summary>
	/// Each of the three events is raised as the last step of its handler, after this class has
	/// changed orders, positions and effects, so subscribers see the updated state.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	void Update(){
	}

	/// <summary>
	/// Runs once when the pointer is pressed over this object's collider; the offset and saved
	/// position it stores are read by OnMouseDrag and OnMouseUp.
	/// </summary>
	void OnMouseDown() {

		// The pointer is turned into world space at the same depth used in OnMouseDrag, so the two
		// results can be subtracted and added consistently.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		// Saved before any other effect runs, so OnMouseUp can put the item back exactly here.
		setPosOnUP = gameObject.transform.position;

		//change overings of gameObject
		if (Application.loadedLevel == 3) {			
		
			// In scene 3, shoe items listed by name are raised to order 43 and their first child
			// to 41, drawing both above the rest while held. OnMouseUp returns them to 11 and 9.
			// Names not in the list keep their order, and each listed item needs a child at index
			// 0 with a tk2dSprite.
			if (this.gameObject.transform.name == "Shoes") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes1") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes2") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes3") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes4") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes6") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes7") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes8") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes9") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes10") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes11") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes12") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes13") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes14") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes15") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}

		}

		// Scene 6 uses the same shoe names and the same 43/41 pair as scene 3.
		if (Application.loadedLevel == 6) {

			//order of game object
			if (this.gameObject.transform.name == "Shoes") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes1") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes2") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes3") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes4") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes6") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes7") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes8") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes9") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes10") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes11") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes12") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes13") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes14") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Shoes15") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}

		}

		// Scene 8 applies the 43/41 raise to the listed dress names; names not in the list keep
		// their order.
		if (Application.loadedLevel == 8) {			
			if (this.gameObject.transform.name == "Dress1") {
				// Found by name in the scene rather than through this component's own object.
				GameObject.Find ("Dress1").GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Dress2") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Dress3") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Dress5") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Dress6") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Dress7") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
			if (this.gameObject.transform.name == "Dress8") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 43;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 41;
			}
		}
		// A second scene 3 block, run after the sorting changes, for the circle pickers; the
		// "Picker" branch does nothing.
		if (Application.loadedLevel == 3) {
			if (this.gameObject.transform.name == "Picker") {
			}
			if (this.gameObject.transform.name == "Smallcircle1") {

				// Tweens the circle's scale to zero at speed .3 with an overshoot ease.
				// OnMouseDrag writes a scale of 1 on each drag call until the tween is stopped
				// there.
				iTween.ScaleTo (GameObject.Find ("Smallcircle1"), 
					iTween.Hash ("x", 0f, "y", 0f, "speed", .3f, 
						"easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));

				// Needs an object named "PickingSound" with an AudioSource; Play restarts the clip
				// if it is already playing.
				GameObject.Find ("PickingSound").GetComponent<AudioSource> ().Play ();

			}
			if (this.gameObject.transform.name == "Smallcircle2") {
				GameObject.Find ("PickingSound").GetComponent<AudioSource> ().Play ();
			}
		}


		// Skipped when nothing has subscribed.
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}

	}

	/// <summary>
	/// Called every frame while the press is held. The position it computes is only used for bounds
	/// tests here, and this method never moves the item's transform.
	/// </summary>
	void OnMouseDrag() {

		//check pan pos 
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)) + offset;
		// For the pan, a strictly-inside test on x and y against Rect1's renderer bounds; z is
		// ignored. Inside, the pan is locked at a fixed spot.
		if (this.gameObject.transform.name == "pan") {
			if (curPosition.x > GameObject.Find("Rect1").GetComponent<Renderer>().bounds.min.x ) {
				if (curPosition.x < GameObject.Find("Rect1").GetComponent<Renderer>().bounds.max.x ) {
					if (curPosition.y > GameObject.Find("Rect1").GetComponent<Renderer>().bounds.min.y ) {
						if (curPosition.y < GameObject.Find("Rect1").GetComponent<Renderer>().bounds.max.y ) {

							// Stops the pan's running iTween so it cannot overwrite the position
							// set just below.
							iTween.Stop (GameObject.Find ("pan"));
							// Destroy takes effect at the end of the frame, so the rest of this
							// call still runs. Once the component is gone, OnMouseUp never fires
							// for the pan, so it stays at the locked spot instead of returning to
							// setPosOnUP.
							Destroy (GameObject.Find ("pan").GetComponent<Drag123> ());

							// Set in local space, relative to the pan's parent.
							GameObject.Find ("pan").transform.localPosition = new Vector3 (-3.137122f, -2.073027f, 0);
							// Alpha 0 hides the Arrow sprite while keeping its white tint.
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0);
							// Needs an object named "fixSound" with an AudioSource.
							GameObject.Find ("fixSound").GetComponent<AudioSource> ().Play ();


						} 
					}
				}
			}


			if (curPosition.x > GameObject.Find("Rect1").GetComponent<Renderer>().bounds.min.x ) {
				if (curPosition.x < GameObject.Find("Rect1").GetComponent<Renderer>().bounds.max.x ) {
					if (curPosition.y > GameObject.Find("Rect1").GetComponent<Renderer>().bounds.min.y ) {
						if (curPosition.y < GameObject.Find("Rect1").GetComponent<Renderer>().bounds.max.y ) {

							iTween.Stop (GameObject.Find ("pan"));
							Destroy (GameObject.Find ("pan").GetComponent<Drag123> ());

							GameObject.Find ("pan").transform.localPosition = new Vector3 (-3.137122f, -2.073027f, 0);
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0);

							GameObject.Find ("fixSound").GetComponent<AudioSource> ().Play ();

						} 
					}
				}
			}

		}


		if (Application.loadedLevel == 1) {

		}

		// In scene 3, a circle being dragged is held at full scale, and it is locked once the
		// pointer is inside BG's renderer bounds.
		if (Application.loadedLevel == 3) {
			if (this.gameObject.transform.name == "Smallcircle1" ) {
				// Written on every drag call, which overrides the shrink tween started in
				// OnMouseDown for as long as the drag lasts.
				GameObject.Find ("Smallcircle1").transform.localScale = new Vector3 (1, 1, 1);
				// Same strictly-inside x/y test as for the pan, here against the renderer bounds
				// of the object named "BG".
				if (curPosition.x > GameObject.Find("BG").GetComponent<Renderer>().bounds.min.x ) {
					if (curPosition.x < GameObject.Find("BG").GetComponent<Renderer>().bounds.max.x ) {
						if (curPosition.y > GameObject.Find("BG").GetComponent<Renderer>().bounds.min.y ) {
							if (curPosition.y < GameObject.Find("BG").GetComponent<Renderer>().bounds.max.y ) {
								
								iTween.Stop (GameObject.Find ("Smallcircle1"));
								// Removing the component ends all later press, drag and release
								// handling for this circle, including the snap back in OnMouseUp.
								Destroy (GameObject.Find ("Smallcircle1").GetComponent<Drag123> ());
							} 
						}
					}
				}
			}
			if (this.gameObject.transform.name == "Smallcircle2" ) {
				// Smallcircle2 follows the same rule as Smallcircle1, though OnMouseDown starts no
				// shrink tween for it.
				GameObject.Find ("Smallcircle2").transform.localScale = new Vector3 (1, 1, 1);

				if (curPosition.x > GameObject.Find("BG").GetComponent<Renderer>().bounds.min.x ) {
					if (curPosition.x < GameObject.Find("BG").GetComponent<Renderer>().bounds.max.x ) {
						if (curPosition.y > GameObject.Find("BG").GetComponent<Renderer>().bounds.min.y ) {
							if (curPosition.y < GameObject.Find("BG").GetComponent<Renderer>().bounds.max.y ) {									
								iTween.Stop (GameObject.Find ("Smallcircle2"));
								Destroy (GameObject.Find ("Smallcircle2").GetComponent<Drag123> ());
							} 
						}
					}
				}
			}
		}


		// Raised once per drag call, so subscribers run every frame while the item is held.
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}



	/// <summary>
	/// Runs when the press that began on this object ends, unless the component was destroyed
	/// during the drag.
	/// </summary>
	void OnMouseUp() {


		//set all the pos back;
		// The item always returns to the position saved in OnMouseDown, so a drag never moves it
		// for good; only the sorting orders and the effects below change on release.
		gameObject.transform.position = setPosOnUP;

		//return to the init value of other;
		if (gameObject.transform.tag == "girlitem") {
			// The orders of the entries in arrays are reset only while GameManager.Instance.test1
			// is false; when it is true they are left as they are.
			if (GameManager.Instance.test1 == false) {
				foreach (GameObject array1 in arrays) {
					// Order 11 matches the value the shoe and dress items below return to, so all
					// reset items share one layer.
					array1.gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				}
			}

		}




		// Undoes the scene 3 raise from OnMouseDown: item back to 11 and child to 9, keeping the
		// child drawn below its parent.
		if (Application.loadedLevel == 3) {
			if (this.gameObject.transform.name == "Shoes") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes1") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes2") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes3") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes4") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes6") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes7") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes8") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes9") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes10") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes11") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes12") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes13") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes14") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes15") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}

		}

		// Scene 6 uses the same shoe names and the same 11/9 reset.
		if (Application.loadedLevel == 6) {			
			if (this.gameObject.transform.name == "Shoes") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes1") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes2") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes3") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes4") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes6") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes7") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes8") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes9") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes10") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes11") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes12") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes13") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes14") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Shoes15") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
		}

		// Scene 8 uses the same dress names and the same 11/9 reset as the raise in OnMouseDown.
		if (Application.loadedLevel == 8) {
			if (this.gameObject.transform.name == "Dress1") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Dress2") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Dress3") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Dress5") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Dress6") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Dress7") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
			if (this.gameObject.transform.name == "Dress8") {
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 11;
				gameObject.transform.GetChild (0).GetComponent<tk2dSprite> ().SortingOrder = 9;
			}
		}


		// Reached only if the pan was not locked during the drag, because locking destroys this
		// component. Arrow1 is shown and Arrow hidden.
		if (gameObject.name == "pan") {
			GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 1);
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1.0f, 1.0f, 1.0f, 0);
		}

		// In scene 2, releasing the Picker shrinks the object named "IceCircle" to zero scale with
		// the same tween settings used for Smallcircle1.
		if (Application.loadedLevel == 2) {			
			if (this.gameObject.transform.name == "Picker") {

				iTween.ScaleTo (GameObject.Find ("IceCircle"), 
					iTween.Hash ("x", 0f, "y", 0f, "speed", .3f, 
						"easetype", iTween.EaseType.easeOutBack, "looptype", iTween.LoopType.none));

			}
		}


		// In scene 3, each release of these named items adds a ScaleBtnEffect component.
		// AddComponent does not check for an existing one, so repeated releases add further
		// instances.
		if (Application.loadedLevel == 3) {			
			if (this.gameObject.transform.name == "MAcroonibowl") {
				
				GameObject.Find ("MAcroonibowl").AddComponent<ScaleBtnEffect>();

			}
			if (this.gameObject.transform.name == "Cheese") {
				GameObject.Find ("Cheese").AddComponent<ScaleBtnEffect>();
			}
			if (this.gameObject.transform.name == "Spoon") {
				GameObject.Find ("Spoon").AddComponent<ScaleBtnEffect>();
			}
		}

		// Raised after the snap back and the order resets, so subscribers see the item at its
		// saved position.
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}

}
