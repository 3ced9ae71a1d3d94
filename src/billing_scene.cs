/*
 * Runs the checkout for the selected character. Awake and Start read
 * GameManager.Instance.i_selectedChar and bag_count to show that character, start its blink loop,
 * choose the bag sprite and make that many notes draggable. OnTriggerEnter2D counts notes dropped
 * here. When the count reaches the character number, it sets the score and starts a chain of
 * calls: cash, then nextfunctiojn, then action2, then finalSoundsss. iTween calls these by name,
 * so the "oncomplete" strings must match the method names exactly.
 */
using UnityEngine;
using System.Collections;

public class billing_scene : MonoBehaviour {

	public GameObject number;
	/// <summary>
	/// Used only by soundbtnaction as a toggle. It is separate from GameManager.Instance.counter,
	/// which counts delivered notes.
	/// </summary>
	public int counter;
	/// <summary>
	/// The last note accepted by OnTriggerEnter2D. cash moves this object, so it must be set before
	/// cash runs.
	/// </summary>
	public GameObject other1;

	/// <summary>
	/// Blink loop for character 1. After 0.3 s both closed-eye sprites go to alpha 0, and after
	/// another 0.9 s they go back to alpha 1. The coroutine then starts a new copy of itself, so
	/// each cycle lasts 1.2 s.
	/// </summary>
	System.Collections.IEnumerator eyesanim()
	{
		yield return new WaitForSeconds(0.3f);	
		GameObject.Find("closeyes").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("closeyes1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		yield return new WaitForSeconds(0.9f);	
		GameObject.Find("closeyes").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("closeyes1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		StartCoroutine(eyesanim());

	}
	
	/// <summary>
	/// The same 1.2 s cycle for closeyes2 and closeyes3.
	/// </summary>
	System.Collections.IEnumerator eyesanim1()
	{
		yield return new WaitForSeconds(0.3f);	
		GameObject.Find("closeyes2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("closeyes3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		yield return new WaitForSeconds(0.9f);	
		GameObject.Find("closeyes2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("closeyes3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		StartCoroutine(eyesanim1());
		
	}
	
	/// <summary>
	/// The same 1.2 s cycle for closeyes4 and closeyes5.
	/// </summary>
	System.Collections.IEnumerator eyesanim2()
	{
		yield return new WaitForSeconds(0.3f);	
		GameObject.Find("closeyes4").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("closeyes5").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		yield return new WaitForSeconds(0.9f);	
		GameObject.Find("closeyes4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("closeyes5").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		StartCoroutine(eyesanim2());
		
	}

	/// <summary>
	/// Makes only the selected character opaque and starts only its blink loop. Any value other
	/// than 1, 2 or 3 shows no character and starts no loop.
	/// </summary>
	void Awake () 
	{
		if(GameManager.Instance.i_selectedChar == 1)
		{
			GameObject.Find("ch1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);

			Debug.Log("dsd");
			StartCoroutine(eyesanim());
		}
		if(GameManager.Instance.i_selectedChar == 2)
		{
			GameObject.Find("ch2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			StartCoroutine(eyesanim1());
		}
		if(GameManager.Instance.i_selectedChar == 3)
		{
			GameObject.Find("ch3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			StartCoroutine(eyesanim2());
		}
	}
	void Start () {
	
		// Shows the sprite that decoration_scene chose for each bag_count: 1 is large-1, 2 is
		// large-3, 3 is large-2, 4 is large-5 and 5 is large-4. The mapping is not in numeric
		// order, so both tables must change together.
		if(GameManager.Instance.bag_count == 1)
		{
			GameObject.Find("deco").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("deco").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("large-1"));
		}
		if(GameManager.Instance.bag_count == 2)
		{
			GameObject.Find("deco").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("deco").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("large-3"));
		}
		if(GameManager.Instance.bag_count == 3)
		{
			GameObject.Find("deco").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("deco").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("large-2"));
		}
		if(GameManager.Instance.bag_count == 4)
		{
			GameObject.Find("deco").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("deco").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("large-5"));
		}
		if(GameManager.Instance.bag_count == 5)
		{
			GameObject.Find("deco").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("deco").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("large-4"));
		}

		// Character n gets n draggable notes, note1 up to note n. That is the count
		// OnTriggerEnter2D waits for before paying.
		if(GameManager.Instance.i_selectedChar == 1)
		{
			GameObject.Find("note1").AddComponent<ScaleBtnEffect12>();
			GameObject.Find("note1").AddComponent<DDrag>();
		}

		if(GameManager.Instance.i_selectedChar == 2)
		{
			GameObject.Find("note2").AddComponent<ScaleBtnEffect12>();
			GameObject.Find("note2").AddComponent<DDrag>();
			GameObject.Find("note1").AddComponent<ScaleBtnEffect12>();
			GameObject.Find("note1").AddComponent<DDrag>();
		}

		if(GameManager.Instance.i_selectedChar == 3)
		{
			GameObject.Find("note2").AddComponent<ScaleBtnEffect12>();
			GameObject.Find("note2").AddComponent<DDrag>();
			GameObject.Find("note1").AddComponent<ScaleBtnEffect12>();
			GameObject.Find("note1").AddComponent<DDrag>();
			GameObject.Find("note3").AddComponent<ScaleBtnEffect12>();
			GameObject.Find("note3").AddComponent<DDrag>();
		}
		
		// Resets both counters, so each load starts with no delivered notes and the first sound
		// press stops the music.
		counter = 0;
		GameManager.Instance.counter = 0;
	}

	/// <summary>
	/// Accepts a note only while it still has DDrag, and removes DDrag below, so the same note is
	/// not counted twice. For example, character 2 drops note1 (counter 1, no payout) and then
	/// note2 (counter 2). That count matches i_selectedChar 2, so the score becomes 150 and cash
	/// runs.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) 
	{	
		if(other.gameObject.tag == "note" && other.gameObject.GetComponent<DDrag>() != null)
			{	
			
				Destroy(other.gameObject.GetComponent<ScaleBtnEffect12>());	
				GameManager.Instance.counter ++;

				Debug.Log("123");
				Destroy(other.gameObject.GetComponent<iTween>());
				Destroy(other.gameObject.GetComponent<DDrag>());

				other1 = other.gameObject;
				GameObject.Find("PickSound").GetComponent<AudioSource>().Play();

				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color  = new Color(1,1,1,0);

					other.gameObject.transform.localRotation = Quaternion.Euler(0,0,0);
					iTween.MoveTo(other.gameObject,iTween.Hash("x",-1.168347f,"y",-1.708649f,"time",0.7f,"easetype",iTween.EaseType.easeInBack));
					
					
		// Each branch needs the count and the character to match. Character 1 pays 100 after one
		// note, character 2 pays 150 after two, and character 3 pays 250 after three.
		if(GameManager.Instance.counter == 1 && GameManager.Instance.i_selectedChar == 1 )
		{
			GameManager.Instance.scorecount = 100;
			GameObject.Find("text").GetComponent<tk2dTextMesh>().text = GameManager.Instance.scorecount.ToString();
			
			Debug.Log("level1");
			cash();

		}

		if(GameManager.Instance.counter == 2 && GameManager.Instance.i_selectedChar == 2)
		{
			GameManager.Instance.scorecount = 150;
			GameObject.Find("text").GetComponent<tk2dTextMesh>().text = GameManager.Instance.scorecount.ToString();
			
			Debug.Log("level1");
			cash();
			
		}


		if(GameManager.Instance.counter == 3 && GameManager.Instance.i_selectedChar == 3)
		{
			GameManager.Instance.scorecount = 250;
			GameObject.Find("text").GetComponent<tk2dTextMesh>().text = GameManager.Instance.scorecount.ToString();
			
			Debug.Log("level1");
			cash();
			
		}
			}
	}

	/// <summary>
	/// Moves other1 to the cash point over 1.3 s after a 0.16 s delay, ending near 1.46 s. It also
	/// shrinks other1 to zero scale from 0.45 s to 1.45 s. When the move completes, nextfunctiojn
	/// runs on this object.
	/// </summary>
	void cash()
	{

		iTween.MoveTo(other1,iTween.Hash("x",-2.228801f,"y",-1.386185f,"time",1.3f,"delay",0.16f,"easetype",iTween.EaseType.linear,"oncomplete","nextfunctiojn","oncompletetarget",gameObject));
		iTween.ScaleTo(other1,iTween.Hash("x",0,"y",0,"islocal",true,"time",1f,"delay",0.45f,"easetype",iTween.EaseType.linear));
		
	}

	/// <summary>
	/// Plays the cash sound. After a 3.5 s delay it moves Paper along path3 in 0.5 s, then calls
	/// action2.
	/// </summary>
	void nextfunctiojn()
	{
		GameObject.Find("cashsound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Paper"),iTween.Hash("path",iTweenPath.GetPath("path3"),"delay",3.5f,"time",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","action2","oncompletetarget",gameObject));

	}

	/// <summary>
	/// Makes Paper a child of tray so it leaves with the tray when tray and the selected character
	/// move to x 9. finalSoundsss is invoked 2 s later, about 0.54 s after that 1.46 s exit ends.
	/// </summary>
	void action2()
	{
		GameObject.Find("Paper").GetComponent<tk2dSprite>().SortingOrder = 9;
		GameObject.Find("Paper").transform.parent = GameObject.Find("tray").transform;
				if(GameManager.Instance.i_selectedChar == 1)
				{
					iTween.MoveTo(GameObject.Find("ch1"),iTween.Hash("x",9,"time",1.3f,"delay",0.16f,"easetype",iTween.EaseType.linear));
					iTween.MoveTo(GameObject.Find("tray"),iTween.Hash("x",9,"time",1.3f,"delay",0.16f,"easetype",iTween.EaseType.linear));
				}
				if(GameManager.Instance.i_selectedChar == 2)
				{
					iTween.MoveTo(GameObject.Find("ch2"),iTween.Hash("x",9,"time",1.3f,"delay",0.16f,"easetype",iTween.EaseType.linear));
					iTween.MoveTo(GameObject.Find("tray"),iTween.Hash("x",9,"time",1.3f,"delay",0.16f,"easetype",iTween.EaseType.linear));
				}


				if(GameManager.Instance.i_selectedChar == 3)
				{
					iTween.MoveTo(GameObject.Find("ch3"),iTween.Hash("x",9,"time",1.3f,"delay",0.16f,"easetype",iTween.EaseType.linear));
					iTween.MoveTo(GameObject.Find("tray"),iTween.Hash("x",9,"time",1.3f,"delay",0.16f,"easetype",iTween.EaseType.linear));
				}

				Invoke("finalSoundsss",2);

	}

	/// <summary>
	/// Sets the scale and BoxCollider size of both buttons to 1, then adds ScaleBtnEffect12 to
	/// each.
	/// </summary>
	void finalSoundsss()
	{
		GameObject.Find("moregamesbtn").transform.localScale = new Vector2(1,1);
		GameObject.Find("replaybtn").transform.localScale = new Vector2(1,1);
		GameObject.Find("moregamesbtn").GetComponent<BoxCollider>().size = new Vector3(1,1);
		GameObject.Find("replaybtn").GetComponent<BoxCollider>().size = new Vector3(1,1);
		GameObject.Find("moregamesbtn").AddComponent<ScaleBtnEffect12>();
		GameObject.Find("replaybtn").AddComponent<ScaleBtnEffect12>();

	}

	void moregamesbtnaction()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	/// <summary>
	/// Calls AdInitializer, then reloads build scene index 1.
	/// </summary>
	void replaybtnaction()
	{
		AdInitializer.ShowChartboost();
		Application.LoadLevel(1);
	}

	/// <summary>
	/// The first press stops bgsounds. The second press plays it again and resets counter to 0, so
	/// between presses counter holds only 0 or 1.
	/// </summary>
	void soundbtnaction()
	{
		counter ++;
		if(counter == 1)
		{
			GameObject.Find("bgsounds").GetComponent<AudioSource>().Stop();
		}
		if(counter == 2)
		{
			GameObject.Find("bgsounds").GetComponent<AudioSource>().Play();
			counter = 0;
		}
	}


	void Update () {
	
	}
}
