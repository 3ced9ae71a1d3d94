/*
 * Makes a 2D sprite draggable with the mouse and runs scene-specific game steps as it is pressed,
 * dragged and released. Unity calls OnMouseDown once, OnMouseDrag every frame while the button is
 * held, then OnMouseUp. The press records a grab offset and the start position, the drag moves the
 * object by that offset and checks whether it lies inside a named target's renderer bounds, and
 * the release puts it back at the start. Branches are picked by Application.loadedLevel and the
 * object's name or tag, and every other object is looked up by exact name with GameObject.Find. A
 * successful placement or finished effect destroys the object's own DDrag, which ends dragging and
 * skips the reset on release.
 */
using System;
using tk2dRuntime.TileMap;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects with a collider, so this
/// attribute makes Unity add a BoxCollider2D whenever DDrag is added.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class DDrag : MonoBehaviour
{
	/// <summary>
	/// Raised at the end of OnMouseDown, after all scene and tag handling. The null check lets it
	/// run with no subscribers.
	/// </summary>
	public event Action ActionDownEvent;

	/// <summary>
	/// Raised at the end of every OnMouseDrag call. This includes the frame where the drag destroys
	/// this DDrag, because Destroy only takes effect after the current frame.
	/// </summary>
	public event Action ActionMoveEvent;

	/// <summary>
	/// Raised at the end of OnMouseUp, after the object has been moved back to setPosOnUP and the
	/// scene handling has run.
	/// </summary>
	public event Action ActionUpEvent;

	/// <summary>
	/// Only read in this class and never assigned, so every ScreenToWorldPoint call here passes a
	/// screen depth of 0.
	/// </summary>
	private Vector3 screenPoint;

	/// <summary>
	/// World-space gap between the object and the pointer at press time. Adding it back during the
	/// drag keeps the grabbed spot under the cursor. Example: object at (1, 2) and pointer at (0.5,
	/// 2) give an offset of (0.5, 0). Moving the pointer to (3, 1) then puts the object at (3.5,
	/// 1).
	/// </summary>
	private Vector3 offset;

	/// <summary>
	/// Start position of the last press, restored in OnMouseUp. It is static, so all DDrag
	/// instances share it and each new press overwrites it. Storing it as a Vector2 drops z, so the
	/// restored position has z of 0.
	/// </summary>
	public static Vector2 setPosOnUP;

	public GameObject[] insect;

	private void Update()
	{
	}

	/// <summary>
	/// Each DDrag resets the shared GameManager counter when it starts, so a scene that holds any
	/// DDrag begins with the counter at 0.
	/// </summary>
	private void Start()
	{
		GameManager.Instance.counter = 0;
	}

	private void dragdisable()
	{
		foreach (GameObject item in insect)
		{
			item.GetComponent<tk2dSprite>().SortingOrder = 21;
		}
	}

	private void OnMouseDown()
	{
		// Must be computed before curPosition, which adds it back. That makes curPosition equal
		// the object's own position on this frame.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)) + offset;
		// Saved before any scene handling moves the object.
		setPosOnUP = gameObject.transform.position;
        // curPosition equals the current position here, so this only flattens z to zero for
        // scene 5 items.
        if (Application.loadedLevel == 5)
		{
			gameObject.transform.position = new Vector2(curPosition.x, curPosition.y);
		}
		// In scene 4, pressing an item stops its iTween animation, removes its ScaleBtnEffect12
		// and shows "Arrow". OnMouseUp re-adds the effect and hides the arrow again. If the item
		// was placed during the drag, its DDrag is gone and that undo never runs.
		if (Application.loadedLevel == 4)
		{
			if (gameObject.transform.name == "bowls")
			{
				iTween.Stop(GameObject.Find("bowls"));
				Destroy(GameObject.Find("bowls").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			}
			if (gameObject.transform.name == "butter")
			{
				iTween.Stop(GameObject.Find("butter"));
				Destroy(GameObject.Find("butter").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			}
			if (gameObject.transform.name == "egg")
			{
				iTween.Stop(GameObject.Find("egg"));
				Destroy(GameObject.Find("egg").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			}
			if (gameObject.transform.name == "box")
			{
				iTween.Stop(GameObject.Find("box"));
				Destroy(GameObject.Find("box").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			}
			if (gameObject.transform.name == "bucket")
			{
				iTween.Stop(GameObject.Find("bucket"));
				Destroy(GameObject.Find("bucket").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			}
		}
		// Scene 6 press handling. Effects started here (tool3 animation and scissor sound, tool4
		// dry particles) are stopped by the matching branches in OnMouseUp.
		if (Application.loadedLevel == 6)
		{
			if (gameObject.transform.name == "oil")
			{
				Destroy(GameObject.Find("oil").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			}
			if (gameObject.transform.name == "tool3")
			{
				GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
				GameObject.Find("tool3").GetComponent<tk2dSpriteAnimator>().Play();
				GameObject.Find("scissorsound").GetComponent<AudioSource>().Play();
			}
			if (gameObject.transform.name == "tool1")
			{
				GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			}
			if (gameObject.transform.name == "tool4")
			{
				Destroy(GameObject.Find("tool4").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("Arrows").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
				GameObject.Find("dryparticles").GetComponent<ParticleSystem>().Play();
			}
		}
		// Scene 42, tool1: hides "Arrow", shows the three indication sprites and plays a picking
		// sound. It also tweens "tray1" in local coordinates to (-1.61, -1.372696) over 1 second
		// after a 0.1 second delay, with bounce easing.
		if (Application.loadedLevel == 42)
		{
			if (gameObject.transform.name == "tool1")
			{
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
				GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
				GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
				iTween.MoveTo(GameObject.Find("tray1"), iTween.Hash("x", -1.61f, "y", -1.372696f, "islocal", true, "time", 1f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutBounce));
				GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
			}
			if (gameObject.transform.name == "tool2")
			{
				Destroy(GameObject.Find("tool2").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("showerparticles").GetComponent<ParticleSystem>().Play();
				GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
				Destroy(GameObject.Find("tool2").GetComponent<ScaleBtnEffect12>());
			}
			if (gameObject.transform.name == "tool3")
			{
				Destroy(GameObject.Find("tool3").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("Arrows").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			}
			if (gameObject.transform.name == "tool4")
			{
				Destroy(GameObject.Find("tool4").GetComponent<ScaleBtnEffect12>());
			}
			if (gameObject.transform.name == "tool5")
			{
				Destroy(GameObject.Find("tool5").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("circle7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
				GameObject.Find("circle8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			}
		}
		// Second scene 5 block, separate from the z flattening above. It removes pulse effects,
		// shows or hides guide arrows, and for tool2 swaps the sprite to "back_brush" looked up by
		// name in its own sprite collection.
		if (Application.loadedLevel == 5)
		{
			if (gameObject.transform.name == "stick")
			{
				Destroy(GameObject.Find("stick").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("stick").GetComponent<tk2dSprite>().scale = new Vector2(1f, 1f);
				GameObject.Find("Arrows").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
				GameObject.Find("Arrows1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			}
			if (gameObject.transform.name == "tool2")
			{
				Destroy(GameObject.Find("tool2").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("tool2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tool2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("back_brush"));
			}
			if (gameObject.transform.name == "tool3")
			{
				GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("cicrlce").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			}
			if (gameObject.transform.name == "tool4")
			{
				GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("lastarrrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			}
		}
		// Scene 9 matches by tag, not by name, so every object tagged "note" shows "Arrow" when
		// pressed.
		if (Application.loadedLevel == 9 && gameObject.transform.tag == "note")
		{
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		}
		if (Application.loadedLevel == 14 && gameObject.transform.name == "spoon")
		{
			GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		}
		// These tag checks run in every scene. Each one shows "Arrow6", plays the picking sound
		// and raises the pressed sprite's sorting order (11, or 13 for "box" and "strawbery") so
		// it draws above lower layers while carried. Nothing in OnMouseUp lowers the order again.
		if (gameObject.transform.tag == "strawberybox")
		{
			GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 11;
			GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
		}
		if (gameObject.transform.tag == "butter")
		{
			GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 11;
			GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
		}
		if (gameObject.transform.tag == "oil")
		{
			GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 11;
			GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
		}
		if (gameObject.transform.tag == "egg")
		{
			GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 11;
			GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
		}
		if (gameObject.transform.tag == "box")
		{
			GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 13;
			GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
		}
		if (gameObject.transform.tag == "strawbery")
		{
			GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 13;
			GameObject.Find("pickingsound").GetComponent<AudioSource>().Play();
		}
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	private void OnMouseDrag()
	{
		// Pointer world position plus the grab offset, that is, where the object's pivot should be
		// this frame. The placement checks below test this point, not the raw pointer.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)) + offset;
		// Scene 8 drops z by going through Vector2. An object named "tractor2" only follows the
		// pointer's x, with y fixed at 0.43. Everything else takes the full 3D position.
		if (Application.loadedLevel == 8)
		{
			gameObject.transform.position = new Vector2(curPosition.x, curPosition.y);
		}
		else if (gameObject.transform.name == "tractor2")
		{
			GameObject.Find("tractor2").transform.position = new Vector2(curPosition.x, 0.43f);
		}
		else
		{
			gameObject.transform.position = curPosition;
		}
		// Scene 3 placement: each item snaps into its slot once its position is strictly inside
		// the slot's renderer bounds on x and y. A point exactly on an edge does not count.
		if (Application.loadedLevel == 3)
		{
			// On a hit, the item's own DDrag, pulse effect and iTween are destroyed. Without DDrag
			// it gets no OnMouseUp from this script, so the snap is not undone by the reset to
			// setPosOnUP. The slot sprite is hidden by scaling it to zero, and the item gets a
			// fixed local scale and position.
			if (gameObject.transform.name == "egg" && curPosition.x > GameObject.Find("item2").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("item2").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("item2").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("item2").GetComponent<Renderer>().bounds.max.y)
			{
				Destroy(GameObject.Find("egg").GetComponent<DDrag>());
				Destroy(GameObject.Find("egg").GetComponent<ScaleBtnEffect12>());
				Destroy(GameObject.Find("egg").GetComponent<iTween>());
				GameObject.Find("item2").transform.localScale = new Vector2(0f, 0f);
				GameObject.Find("egg").transform.localScale = new Vector2(1.2f, 1.2f);
				GameObject.Find("egg").transform.localPosition = new Vector2(-2.863268f, -1.83528f);
				GameObject.Find("Clicksound").GetComponent<AudioSource>().Play();
				GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
				// Every scene 3 item calls the same collection.item1placing2 on placement, so that
				// method gets one call per placed item.
				GameObject.Find("collection").GetComponent<collection>().item1placing2();
			}
			if (gameObject.transform.name == "bowl" && curPosition.x > GameObject.Find("item5").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("item5").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("item5").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("item5").GetComponent<Renderer>().bounds.max.y)
			{
                
                Destroy(GameObject.Find("bowl").GetComponent<DDrag>());
				Destroy(GameObject.Find("bowl").GetComponent<ScaleBtnEffect12>());
				Destroy(GameObject.Find("bowl").GetComponent<iTween>());
				GameObject.Find("item5").transform.localScale = new Vector2(0f, 0f);
				GameObject.Find("bowl").transform.localScale = new Vector2(2f, 2f);
				GameObject.Find("bowl").transform.localPosition = new Vector2(-0.09f, -1.434736f);
				GameObject.Find("Clicksound").GetComponent<AudioSource>().Play();
				GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
				GameObject.Find("collection").GetComponent<collection>().item1placing2();
			}
			if (gameObject.transform.name == "bucket" && curPosition.x > GameObject.Find("item4").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("item4").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("item4").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("item4").GetComponent<Renderer>().bounds.max.y)
			{
				Destroy(GameObject.Find("bucket").GetComponent<DDrag>());
				Destroy(GameObject.Find("bucket").GetComponent<ScaleBtnEffect12>());
				Destroy(GameObject.Find("bucket").GetComponent<iTween>());
				GameObject.Find("item4").transform.localScale = new Vector2(0f, 0f);
				GameObject.Find("bucket").transform.localScale = new Vector2(2f, 2f);
				GameObject.Find("bucket").transform.localPosition = new Vector2(-1.345929f, -0.8540713f);
				GameObject.Find("Clicksound").GetComponent<AudioSource>().Play();
				GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
				GameObject.Find("collection").GetComponent<collection>().item1placing2();
			}
			if (gameObject.transform.name == "butter" && curPosition.x > GameObject.Find("item1").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("item1").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("item1").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("item1").GetComponent<Renderer>().bounds.max.y)
			{
				Destroy(GameObject.Find("butter").GetComponent<DDrag>());
				Destroy(GameObject.Find("butter").GetComponent<ScaleBtnEffect12>());
				Destroy(GameObject.Find("butter").GetComponent<iTween>());
				GameObject.Find("item1").transform.localScale = new Vector2(0f, 0f);
				GameObject.Find("butter").transform.localScale = new Vector2(2f, 2f);
				GameObject.Find("butter").transform.localPosition = new Vector2(-1.727005f, -2.36372f);
				GameObject.Find("Clicksound").GetComponent<AudioSource>().Play();
				GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
				GameObject.Find("collection").GetComponent<collection>().item1placing2();
			}
			if (gameObject.transform.name == "milk" && curPosition.x > GameObject.Find("item3").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("item3").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("item3").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("item3").GetComponent<Renderer>().bounds.max.y)
			{
				Destroy(GameObject.Find("milk").GetComponent<DDrag>());
				Destroy(GameObject.Find("milk").GetComponent<ScaleBtnEffect12>());
				Destroy(GameObject.Find("milk").GetComponent<iTween>());
				GameObject.Find("item3").transform.localScale = new Vector2(0f, 0f);
				GameObject.Find("milk").transform.localScale = new Vector2(1.7f, 1.7f);
				GameObject.Find("milk").transform.localPosition = new Vector2(-3.16f, -0.95f);
				GameObject.Find("Clicksound").GetComponent<AudioSource>().Play();
				GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
				GameObject.Find("collection").GetComponent<collection>().item1placing2();
			}
		}
		// Scene 4 uses one shared target, "Rect", for all items. Each item calls a different
		// making_scene method (item1placing2 to item1placing6), so the order of calls follows the
		// order the player drops items.
		if (Application.loadedLevel == 4)
		{
			if (gameObject.transform.name == "bowls" && curPosition.x > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y)
			{
				Debug.Log("testingss");
				Destroy(GameObject.Find("bowls").GetComponent<DDrag>());
				Destroy(GameObject.Find("bowls").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("bowls").transform.localScale = new Vector2(1.6f, 1.6f);
				GameObject.Find("bowls").transform.localPosition = new Vector2(0f, 0.7f);
				GameObject.Find("Clicksound").GetComponent<AudioSource>().Play();
                GameObject.Find("making_scene").GetComponent<making_scene>().item1placing2();
			}
			if (gameObject.transform.name == "butter" && curPosition.x > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y)
			{
				Debug.Log("testingss");
				Destroy(GameObject.Find("butter").GetComponent<DDrag>());
				Destroy(GameObject.Find("butter").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("butter").transform.localScale = new Vector2(0.8f, 0.8f);
				GameObject.Find("butter").transform.localPosition = new Vector2(-1.31f, 0.7f);
				GameObject.Find("Clicksound").GetComponent<AudioSource>().Play();
                GameObject.Find("making_scene").GetComponent<making_scene>().item1placing3();
			}
			if (gameObject.transform.name == "egg" && curPosition.x > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y)
			{
				Debug.Log("testingss");
				Destroy(GameObject.Find("egg").GetComponent<DDrag>());
				Destroy(GameObject.Find("egg").GetComponent<ScaleBtnEffect12>());
				// Unlike the other scene 4 items, the egg also has its BoxCollider2D destroyed
				// when placed.
				Destroy(GameObject.Find("egg").GetComponent<BoxCollider2D>());
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("egg").transform.localScale = new Vector2(0.9f, 0.9f);
				GameObject.Find("egg").transform.localPosition = new Vector2(-1.31f, 0.7f);
				GameObject.Find("Clicksound").GetComponent<AudioSource>().Play();
                GameObject.Find("making_scene").GetComponent<making_scene>().item1placing4();
            }
			if (gameObject.transform.name == "box" && curPosition.x > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y)
			{
				Debug.Log("testingss");
				Destroy(GameObject.Find("box").GetComponent<DDrag>());
				Destroy(GameObject.Find("box").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("box").transform.localScale = new Vector2(1f, 1f);
                GameObject.Find("box").transform.localPosition = new Vector2(0f, 0.7f);
                GameObject.Find("Clicksound").GetComponent<AudioSource>().Play();
                GameObject.Find("making_scene").GetComponent<making_scene>().item1placing5();
            }
			// The bucket is only moved, keeping whatever scale it had when it hit the target.
			if (gameObject.transform.name == "bucket" && curPosition.x > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y)
			{
				Debug.Log("testingss");
				Destroy(GameObject.Find("bucket").GetComponent<DDrag>());
				Destroy(GameObject.Find("bucket").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                GameObject.Find("bucket").transform.localPosition = new Vector2(0f, 0.7f);
                GameObject.Find("Clicksound").GetComponent<AudioSource>().Play();
                GameObject.Find("making_scene").GetComponent<making_scene>().item1placing6();
            }
		}
		if (Application.loadedLevel == 6)
		{
			// Scene 6 oil: placing it inside "Rect" fixes its local position, hides the arrow and
			// hands over to baking_scene.item1placing.
			if (gameObject.transform.name == "oil" && curPosition.x > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y)
			{
				Debug.Log("testingss");
				Destroy(GameObject.Find("oil").GetComponent<DDrag>());
				Destroy(GameObject.Find("oil").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("oil").transform.localPosition = new Vector2(0.68f, 0.35f);
				GameObject.Find("Clicksound").GetComponent<AudioSource>().Play();
				GameObject.Find("baking_scene").GetComponent<baking_scene>().item1placing();
			}
			// tool1 snaps to a fixed spot and hides all three arrows. No scene script is told
			// about it.
			if (gameObject.transform.name == "tool1" && curPosition.x > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y)
			{
				Debug.Log("testingss");
				Destroy(GameObject.Find("tool1").GetComponent<DDrag>());
				Destroy(GameObject.Find("tool1").GetComponent<ScaleBtnEffect12>());
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("tool1").transform.localPosition = new Vector2(-2.739901f, 1.599605f);
				GameObject.Find("Clicksound").GetComponent<AudioSource>().Play();
			}
			// While tool2 is held over "Rect", "spot" fades a little each drag frame. The alpha
			// drops by 0.005 here and by another 0.005 in the branch below while it stays above
			// 0.1. Starting from alpha 1, roughly 90 frames inside Rect bring it to 0.1 or less.
			if (gameObject.transform.name == "tool2" && curPosition.x > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y)
			{
				GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("spot").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("spot").GetComponent<tk2dSprite>().color.a - 0.005f);
				if (!GameObject.Find("faceparticles1").GetComponent<ParticleSystem>().isPlaying)
				{
					GameObject.Find("faceparticles1").GetComponent<ParticleSystem>().Play();
				}
				Debug.Log("if");
				if (GameObject.Find("spot").GetComponent<tk2dSprite>().color.a > 0.1f)
				{
					GameObject.Find("spot").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("spot").GetComponent<tk2dSprite>().color.a - 0.005f);
					if (!GameObject.Find("dryersound").GetComponent<AudioSource>().isPlaying)
					{
						GameObject.Find("dryersound").GetComponent<AudioSource>().Play();
					}
				}
				else if (GameObject.Find("spot").GetComponent<tk2dSprite>().color.a <= 0.2f)
				{
					// Reached once alpha is 0.1 or less, so the 0.2 test always holds here. The
					// spot is cleared, sound and particles stop, and tool2 loses its DDrag. That
					// ends the effect and leaves tool2 where it is.
					Debug.Log("else");
					if (GameObject.Find("dryersound").GetComponent<AudioSource>().isPlaying)
					{
						GameObject.Find("dryersound").GetComponent<AudioSource>().Stop();
					}
					GameObject.Find("spot").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
					Destroy(GameObject.Find("tool2").GetComponent<DDrag>());
					GameObject.Find("showerparticles").GetComponent<ParticleSystem>().Stop();
					GameObject.Find("faceparticles1").GetComponent<ParticleSystem>().Stop();
				}
			}
			// tool3 builds up "cut1" by 0.009 alpha per drag frame inside "Rect" while the dryer
			// sound plays. From alpha 0, about 100 frames reach 0.9. At that point alpha snaps to
			// 1, the sound stops and tool3's DDrag is destroyed.
			if (gameObject.transform.name == "tool3" && curPosition.x > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y)
			{
				GameObject.Find("Arrows").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				if (GameObject.Find("cut1").GetComponent<tk2dSprite>().color.a < 0.9f)
				{
					GameObject.Find("cut1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("cut1").GetComponent<tk2dSprite>().color.a + 0.009f);
					if (!GameObject.Find("dryersound").GetComponent<AudioSource>().isPlaying)
					{
						GameObject.Find("dryersound").GetComponent<AudioSource>().Play();
					}
				}
				else if (GameObject.Find("cut1").GetComponent<tk2dSprite>().color.a >= 0.9f)
				{
					if (GameObject.Find("dryersound").GetComponent<AudioSource>().isPlaying)
					{
						GameObject.Find("dryersound").GetComponent<AudioSource>().Stop();
					}
					GameObject.Find("cut1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					Destroy(GameObject.Find("tool3").GetComponent<DDrag>());
				}
			}
		}
		// Scene 5 tool2 inside "Rect": particles and sound start if idle. "cut1" gains 0.003 and
		// "cut2" 0.004 alpha per frame while below 0.9, and the teeth and water sprites fade by
		// 0.005.
		if (Application.loadedLevel == 5 && gameObject.transform.name == "tool2" && curPosition.x > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.x && curPosition.x < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.x && curPosition.y > GameObject.Find("Rect").GetComponent<Renderer>().bounds.min.y && curPosition.y < GameObject.Find("Rect").GetComponent<Renderer>().bounds.max.y)
		{
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			if (!GameObject.Find("gelparticles1").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("gelparticles1").GetComponent<ParticleSystem>().Play();
			}
			if (!GameObject.Find("dryersound").GetComponent<AudioSource>().isPlaying)
			{
				GameObject.Find("dryersound").GetComponent<AudioSource>().Play();
			}
			if (GameObject.Find("cut1").GetComponent<tk2dSprite>().color.a < 0.9f)
			{
				GameObject.Find("cut1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("cut1").GetComponent<tk2dSprite>().color.a + 0.003f);
				GameObject.Find("teeth").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("teeth").GetComponent<tk2dSprite>().color.a - 0.005f);
				GameObject.Find("water").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("water").GetComponent<tk2dSprite>().color.a - 0.005f);
			}
			// The finishing branch is the else of the cut2 check, so it needs cut2 at 0.9 or more
			// and also checks cut1. From alpha 0, cut2 reaches 0.9 after about 225 frames and cut1
			// after about 300, so completion waits on cut1. Completion clears teeth and water,
			// sets both cuts to 1, stops effects and destroys tool2's DDrag.
			if (GameObject.Find("cut2").GetComponent<tk2dSprite>().color.a < 0.9f)
			{
				GameObject.Find("cut2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("cut2").GetComponent<tk2dSprite>().color.a + 0.004f);
				GameObject.Find("teeth1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("teeth1").GetComponent<tk2dSprite>().color.a - 0.005f);
			}
			else if (GameObject.Find("cut1").GetComponent<tk2dSprite>().color.a >= 0.9f && GameObject.Find("cut2").GetComponent<tk2dSprite>().color.a >= 0.9f)
			{
				GameObject.Find("teeth1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("teeth").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("water").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				if (GameObject.Find("dryersound").GetComponent<AudioSource>().isPlaying)
				{
					GameObject.Find("dryersound").GetComponent<AudioSource>().Stop();
				}
				GameObject.Find("cut1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
				GameObject.Find("cut2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
				GameObject.Find("gelparticles1").GetComponent<ParticleSystem>().Stop();
				Destroy(GameObject.Find("tool2").GetComponent<DDrag>());
			}
		}
		// Fired after all per-scene drag logic, whether or not a placement happened this frame.
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	private void OnMouseUp()
	{
		// Only used by the scene 8 branch below.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)) + offset;
		// Every released object first returns to where the last press started, so an item dropped
		// outside its target goes back.
		gameObject.transform.position = setPosOnUP;
        if (Application.loadedLevel == 8)
		{
			// Scene 8 overrides the reset and leaves the object where it was dropped, with z
			// flattened to 0.
			gameObject.transform.position = new Vector2(curPosition.x, curPosition.y);
		}
		// Scene 4 release restores the pulse effect and hides "Arrow", reversing the press. This
		// only runs for items not yet placed, since placement destroys DDrag.
		if (Application.loadedLevel == 4)
		{
			if (gameObject.transform.name == "bowls")
			{
				GameObject.Find("bowls").AddComponent<ScaleBtnEffect12>();
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
			if (gameObject.transform.name == "butter")
			{
				GameObject.Find("butter").AddComponent<ScaleBtnEffect12>();
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
			if (gameObject.transform.name == "egg")
			{
				GameObject.Find("egg").AddComponent<ScaleBtnEffect12>();
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
			if (gameObject.transform.name == "box")
			{
				GameObject.Find("box").AddComponent<ScaleBtnEffect12>();
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
			if (gameObject.transform.name == "bucket")
			{
				GameObject.Find("bucket").AddComponent<ScaleBtnEffect12>();
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
		}
		// Scene 6 release: oil and tool4 get their ScaleBtnEffect12 back, and the arrows are
		// hidden.
		if (Application.loadedLevel == 6)
		{
			if (gameObject.transform.name == "oil")
			{
				GameObject.Find("oil").AddComponent<ScaleBtnEffect12>();
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
			// Stops the scissor animation, sound and drop particles that the press or drag started
			// for tool3.
			if (gameObject.transform.name == "tool3")
			{
				GameObject.Find("tool3").GetComponent<tk2dSpriteAnimator>().Stop();
				GameObject.Find("scissorsound").GetComponent<AudioSource>().Stop();
				GameObject.Find("dropsparticles").GetComponent<ParticleSystem>().Stop();
				GameObject.Find("scissorsound").GetComponent<AudioSource>().Stop();
				GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
			// Hides the arrows, re-adds the pulse effect and stops the dry particles started on
			// press.
			if (gameObject.transform.name == "tool4")
			{
				GameObject.Find("Arrows").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("tool4").AddComponent<ScaleBtnEffect12>();
				GameObject.Find("dryparticles").GetComponent<ParticleSystem>().Stop();
			}
			if (gameObject.transform.name == "tool1")
			{
				GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
		}
		// Undoes scene 42's press handling for the same tools.
		if (Application.loadedLevel == 42)
		{
			if (gameObject.transform.name == "tool1")
			{
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
				GameObject.Find("indication1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("indication2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("indication").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
			// Stops the particles started on press, restores the pulse effect and hides "Arrow8".
			if (gameObject.transform.name == "tool2")
			{
				GameObject.Find("showerparticles").GetComponent<ParticleSystem>().Stop();
				GameObject.Find("tool2").AddComponent<ScaleBtnEffect12>();
				GameObject.Find("Arrow8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("faceparticles1").GetComponent<ParticleSystem>().Stop();
			}
			if (gameObject.transform.name == "tool3")
			{
				GameObject.Find("tool3").AddComponent<ScaleBtnEffect12>();
				GameObject.Find("Arrows").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
			if (gameObject.transform.name == "tool4")
			{
				GameObject.Find("tool4").AddComponent<ScaleBtnEffect12>();
			}
			if (gameObject.transform.name == "tool5")
			{
				GameObject.Find("tool5").AddComponent<ScaleBtnEffect12>();
				GameObject.Find("circle7").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("circle8").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
		}
		// Scene 5 release hides the guide arrows shown on press for stick and tool2.
		if (Application.loadedLevel == 5)
		{
			if (gameObject.transform.name == "stick")
			{
				GameObject.Find("stick").GetComponent<ScaleBtnEffect12>();
				GameObject.Find("Arrows").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("Arrows1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
			if (gameObject.transform.name == "tool2")
			{
				GameObject.Find("tool2").GetComponent<ScaleBtnEffect12>();
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			}
		}
		// Fired after the position reset and all per-scene release logic.
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}


}
