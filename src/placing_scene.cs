/*
 * Runs a scene where the player picks ingredients and the set of right picks depends on
 * GameManager.Instance.i_selectedChar (1, 2 or 3). Each pick method disables its button, clones a
 * template found by name, sets a checkN flag and tweens the clone to one fixed point. The tween's
 * oncomplete calls that group's judge method (action1, action2, action3, action4 or action411).
 * The judge reads the flags, destroys the clone, swaps a layer sprite and marks the pick right
 * (tick and Test flag) or wrong (wrong mark, then zero12). Update watches the Test flags and, once
 * complete, plays the finishing tween that leads to adddrag.
 */
using UnityEngine;

public class placing_scene : MonoBehaviour {

	/// <summary>
	/// baar1 to baar5 act as mutually exclusive panels: each itemNaction method shows exactly one
	/// of them and hides the other four, and every finish check in Update hides all five at once.
	/// </summary>
	public GameObject baar1;
	public GameObject baar2;
	public GameObject baar3;
	public GameObject baar4;
	public GameObject baar5;

	/// <summary>
	/// Hidden together with baar1 to baar5 when a finish check in Update fires; no other method in
	/// this class changes it.
	/// </summary>
	public GameObject baar;
	/// <summary>
	/// Holds the clone made by the most recent pick method; each new pick overwrites it, and the
	/// judge methods reach clones by name through GameObject.Find rather than through this field.
	/// </summary>
	public GameObject hit1;
	public GameObject hit2;
	public GameObject hit3;

	/// <summary>
	/// Start activates menu1 to menu3, menu4 or menu5 depending on i_selectedChar; this class never
	/// deactivates any of them.
	/// </summary>
	public GameObject menu1;
	public GameObject menu2;
	public GameObject menu3;
	public GameObject menu4;
	public GameObject menu5;
	/// <summary>
	/// Activated only by adddrag, which runs when the upburger finishing tween completes, so it
	/// appears after the animation rather than when the last right pick lands.
	/// </summary>
	public GameObject nextbtn;




	/// <summary>
	/// Start runs once before the first Update, so every reset below is in place before the first
	/// finish check reads the Test flags.
	/// </summary>
	void Start () 
	{
		// These counters and flags live on GameManager.Instance rather than on this component, so
		// they must be cleared here; a Test flag left true from an earlier run could otherwise
		// satisfy a finish check on the first frame.
		GameManager.Instance.haircounter=0;
		GameManager.Instance.counter = 0;
		GameManager.Instance.counter1 = 0;

	
		// Test1 to Test5 record the right picks made from the g1, b1, beef, beef1 and beef2
		// templates, and they are what the finish checks in Update test; clearing them means no
		// tick counts until its pick is made again.
		GameManager.Instance.Test1 = false;
		GameManager.Instance.Test2 = false;
		GameManager.Instance.Test3 = false;
		GameManager.Instance.Test4 = false;
		GameManager.Instance.Test5 = false;
		GameManager.Instance.Test6 = false;
		GameManager.Instance.Test7 = false;

		// A checkN flag is true while a clone from the matching pick method is in flight and until
		// its judge method handles it; clearing them keeps a judge from acting on a pick that was
		// never made in this scene.
		GameManager.Instance.check1 =false;
		GameManager.Instance.check2 =false;
		GameManager.Instance.check3 =false;
		GameManager.Instance.check4 =false;
		GameManager.Instance.check5 =false;
		GameManager.Instance.check6 =false;
		GameManager.Instance.check7 =false;
		GameManager.Instance.check8 =false;
		GameManager.Instance.check9 =false;
		GameManager.Instance.check10 =false;
		GameManager.Instance.check11 =false;
		GameManager.Instance.check12 =false;
		GameManager.Instance.check13 =false;
		GameManager.Instance.check14 =false;
		GameManager.Instance.check15 =false;
		GameManager.Instance.check16 =false;
		GameManager.Instance.check17 =false;
		GameManager.Instance.check18 =false;
		GameManager.Instance.check19 =false;
		GameManager.Instance.check20 =false;
		GameManager.Instance.check21 =false;
		GameManager.Instance.check22 =false;
		GameManager.Instance.check23 =false;
		GameManager.Instance.check24 =false;
		GameManager.Instance.check25 =false;
		GameManager.Instance.check26 =false;
		GameManager.Instance.check27 =false;
		GameManager.Instance.check28 =false;
		GameManager.Instance.check29 =false;
		GameManager.Instance.check30 =false;
		GameManager.Instance.check31 =false;
		GameManager.Instance.check32 =false;
		GameManager.Instance.check33 =false;
		GameManager.Instance.check34 =false;
		GameManager.Instance.check35 =false;
		GameManager.Instance.check36 =false;
		GameManager.Instance.check37 =false;
		GameManager.Instance.check38 =false;
		GameManager.Instance.check39 =false;
		GameManager.Instance.check40 =false;
		GameManager.Instance.check41 =false;
		GameManager.Instance.check42 =false;
		GameManager.Instance.check43 =false;
		GameManager.Instance.check44 =false;
		GameManager.Instance.check45 =false;
		GameManager.Instance.check46 =false;
		GameManager.Instance.check47 =false;
		GameManager.Instance.check48 =false;
		GameManager.Instance.check49 =false;
		GameManager.Instance.check50 =false;
		GameManager.Instance.check51 =false;
		GameManager.Instance.check52 =false;
		GameManager.Instance.check53 =false;
		GameManager.Instance.check54 =false;
		GameManager.Instance.check55 =false;
		GameManager.Instance.check56 =false;
		GameManager.Instance.check57 =false;
		GameManager.Instance.check58 =false;
		GameManager.Instance.check59 =false;
		GameManager.Instance.check60 =false;
		GameManager.Instance.check61 =false;
		GameManager.Instance.check62 =false;
		GameManager.Instance.check63 =false;
		GameManager.Instance.check64 =false;
		GameManager.Instance.check65 =false;
		GameManager.Instance.check66 =false;
		GameManager.Instance.check67 =false;
		GameManager.Instance.check68 =false;

		// The number of menus enabled matches the number of Test flags the finish check for that
		// value needs: 3 for value 1, 4 for value 2, 5 for value 3. Any other value enables none
		// of them.
		if(GameManager.Instance.i_selectedChar==1)
		{
			menu1.SetActive (true);
			menu2.SetActive (true);
			menu3.SetActive (true);
		}
		
		if(GameManager.Instance.i_selectedChar==2)
		{
			menu1.SetActive (true);
			menu2.SetActive (true);
			menu3.SetActive (true);
			menu4.SetActive (true);
		}
		
		if(GameManager.Instance.i_selectedChar==3)
		{
			menu1.SetActive (true);
			menu2.SetActive (true);
			menu3.SetActive (true);
			menu4.SetActive (true);
			menu5.SetActive (true);
		}
	
	}

	/// <summary>
	/// Leaves baar1 as the only active panel; item2action to item5action apply the same exclusive
	/// switch to their own panel.
	/// </summary>
	void item1action()
	{
		baar1.SetActive (true);
		baar2.SetActive (false);
		baar3.SetActive (false);
		baar4.SetActive (false);
		baar5.SetActive (false);

	}
	
	void item2action()
	{
		baar1.SetActive (false);
		baar2.SetActive (true);
		baar3.SetActive (false);
		baar4.SetActive (false);
		baar5.SetActive (false);
	}
	
	void item3action()
	{
		baar1.SetActive (false);
		baar2.SetActive (false);
		baar3.SetActive (true);
		baar4.SetActive (false);
		baar5.SetActive (false);
	}

	void item4action()
	{
		baar1.SetActive (false);
		baar2.SetActive (false);
		baar3.SetActive (false);
		baar4.SetActive (true);
		baar5.SetActive (false);
	}
	
	void item5action()
	{
		baar1.SetActive (false);
		baar2.SetActive (false);
		baar3.SetActive (false);
		baar4.SetActive (false);
		baar5.SetActive (true);
	}


	// Update is called once per frame
	void Update () 
	{
		// Finish check for i_selectedChar 1, needing the right salad (Test1), cheese (Test2) and
		// beef (Test3). GameObject.Find returns only active objects, so upburger must be active or
		// the tweens receive null.
		if(GameManager.Instance.Test1 && GameManager.Instance.Test2 && GameManager.Instance.Test3 && GameManager.Instance.i_selectedChar==1)
		 {
			// Moves upburger along the path registered as path1 in 1 second with easeOutExpo and
			// no looping; the oncomplete calls adddrag on this object when the move ends.
			iTween.MoveTo(GameObject.Find("upburger"),iTween.Hash("path",iTweenPath.GetPath("path1"),"time",1.0f,"easeType",iTween.EaseType.easeOutExpo,"looptype",iTween.LoopType.none,"oncomplete", "adddrag","oncompletetarget",gameObject));
			// Scales upburger to 1.2 on x and y in local space, starting 0.1 seconds later and
			// lasting 1 second, so the scale ends at about 1.1 seconds, just after the move.
			iTween.ScaleTo(GameObject.Find("upburger"), iTween.Hash("x",1.2f,"y",1.2f,"islocal", true,"time", 1.0f,"delay", .1,"easetype",iTween.EaseType.easeOutExpo));
			
			// All panels, including baar, are hidden in the same frame that the finishing tweens
			// start.
			baar1.SetActive (false);
			baar2.SetActive (false);
			baar3.SetActive (false);
			baar4.SetActive (false);
			baar5.SetActive (false);
			baar.SetActive (false);
			
			// Clearing one required flag makes this condition false on the next frame, so the
			// tweens start once; if a later beef pick raises Test3 again while Test1 and Test2 are
			// still true, the check passes again and the tweens restart.
			GameManager.Instance.Test3 =false;

		 }


		// Finish check for i_selectedChar 2, which also needs beef1 (Test4). It clears Test2
		// instead of Test3, but clearing any one of the required flags is enough to stop the check
		// repeating every frame.
		if(GameManager.Instance.Test1 && GameManager.Instance.Test2 && GameManager.Instance.Test3 && GameManager.Instance.Test4 && GameManager.Instance.i_selectedChar==2)
		{
			iTween.MoveTo(GameObject.Find("upburger"),iTween.Hash("path",iTweenPath.GetPath("path1"),"time",1.0f,"easeType",iTween.EaseType.easeOutExpo,"looptype",iTween.LoopType.none,"oncomplete", "adddrag","oncompletetarget",gameObject));
			iTween.ScaleTo(GameObject.Find("upburger"), iTween.Hash("x",1.2f,"y",1.2f,"islocal", true,"time", 1.0f,"delay", .1,"easetype",iTween.EaseType.easeOutExpo));
			
			baar1.SetActive (false);
			baar2.SetActive (false);
			baar3.SetActive (false);
			baar4.SetActive (false);
			baar5.SetActive (false);
			baar.SetActive (false);
			
			GameManager.Instance.Test2 =false;
			
		}



		// Finish check for i_selectedChar 3, needing all five right picks; Test1 is the flag
		// cleared here to stop the repeat.
		if(GameManager.Instance.Test1 && GameManager.Instance.Test2 && GameManager.Instance.Test3 && GameManager.Instance.Test4 && GameManager.Instance.Test5 && GameManager.Instance.i_selectedChar==3)
		{
			iTween.MoveTo(GameObject.Find("upburger"),iTween.Hash("path",iTweenPath.GetPath("path1"),"time",1.0f,"easeType",iTween.EaseType.easeOutExpo,"looptype",iTween.LoopType.none,"oncomplete", "adddrag","oncompletetarget",gameObject));
			iTween.ScaleTo(GameObject.Find("upburger"), iTween.Hash("x",1.2f,"y",1.2f,"islocal", true,"time", 1.0f,"delay", .1,"easetype",iTween.EaseType.easeOutExpo));
			
			baar1.SetActive (false);
			baar2.SetActive (false);
			baar3.SetActive (false);
			baar4.SetActive (false);
			baar5.SetActive (false);
			baar.SetActive (false);
			
			GameManager.Instance.Test1 =false;
		}
		
	}


	void backbtn1()
	{
		// Application.LoadLevel with an int loads the scene at that index in the build settings,
		// so this switches to build index 6.
		Application.LoadLevel (6);
	}


	/// <summary>
	/// Reached only as the oncomplete of the upburger path tween started in Update.
	/// </summary>
	void adddrag()
	
	{
		// Assigning a Vector2 to localScale converts it to a Vector3 with z 0; every scale change
		// in this class works the same way, showing an object at scale 1 and hiding it at scale 0.
		GameObject.Find("bg1").transform.localScale= new Vector2 (1f,1f);
		nextbtn.SetActive (true);
	}
	
	void nextbtnaction()
	{
		// The interstitial is requested first and then LoadLevel switches to build index 8.
		AdInitializer.ShowAdmobInterstitial ();
		Application.LoadLevel(8);
	}

	void updown()
	{
		
		// updown and updown1 swap which of btn and btn1 responds, so only one of the pair can be
		// pressed at a time, and slide btns between local y 3.58 and local y 0.
		GameObject.Find ("btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("btn1").GetComponent<tk2dButton>().enabled = true;
		// The move starts after 0.1 seconds and takes 1 second; btn1 is already enabled, so it can
		// be pressed before btns finishes moving.
		iTween.MoveTo(GameObject.Find("btns"),iTween.Hash("y",3.58f,"islocal", true,"time", 1.0f,"delay", .1,"easetype",iTween.EaseType.easeOutExpo));
	}
	
	void updown1()
	{

		// Reverse of updown: btn responds again, btn1 stops responding and btns returns to local y
		// 0.
		GameObject.Find ("btn1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("btn").GetComponent<tk2dButton>().enabled = true;
		
		iTween.MoveTo(GameObject.Find("btns"),iTween.Hash("y",0f,"islocal", true,"time", 1.0f,"delay", .1,"easetype",iTween.EaseType.easeOutExpo));
	}
	
	//dressing salad
	void action1()
	{
		// action1 judges the green group, flags check1 to check4 set by green1action to
		// green4action; only g1 is right. Each branch runs only for flags still true, so if two
		// greens are in flight, the first arrival's call judges both and destroys both clones, and
		// any later call finds every flag already cleared.
		if(GameManager.Instance.check1==true)
		{
			// Unity names a clone after its source followed by (Clone), so this finds the copy
			// made by green1action and removes it 0.1 seconds later.
			Destroy (GameObject.Find("g1(Clone)"), 0.1f);
			// The tint is reset to opaque white before the sprite changes to k1, so an earlier
			// tint on salad does not carry over to the new sprite.
			GameObject.Find("salad").GetComponent<tk2dSprite>().color=new Color (1,1,1,1f);
			GameObject.Find("salad").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("salad").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("k1"));
			
			// The button is re-enabled only after its clone has been handed to Destroy, which
			// keeps at most one g1(Clone) in flight, so the name lookup above has a single object
			// to find.
			GameObject.Find ("green1").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find ("dressound1").GetComponent<AudioSource>().Play();
			GameManager.Instance.check1=false;
			// Test1 was already raised by green1action when the pick was clicked, so the finish
			// check in Update can pass before this piece lands.
			GameManager.Instance.Test1 =true;
			// Marks are shown and hidden by scale, not SetActive; an inactive object would not be
			// returned by GameObject.Find, which every method here uses to reach them.
			GameObject.Find("tick1").transform.localScale= new Vector2(1f,1f);
			
			
		}
		
		// Wrong green: the wrong mark appears now, zero12 runs 0.45 seconds later and schedules
		// zeroagain 1.3 seconds after that, so the mark is hidden at about 1.75 seconds.
		if(GameManager.Instance.check2==true)
		{
			Destroy (GameObject.Find("g2(Clone)"), 0.1f);
			
			GameObject.Find ("green2").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
			
			GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
			Invoke ("zero12", 0.45f);
			
			GameManager.Instance.check2=false;
		}
		
		
		
		// Same wrong-pick sequence as check2; the flag is cleared before the mark is shown, which
		// changes nothing because nothing in between reads it.
		if(GameManager.Instance.check3==true)
		{
			Destroy (GameObject.Find("g3(Clone)"), 0.1f);
			
			GameObject.Find ("green3").GetComponent<tk2dButton>().enabled = true;
			
			GameManager.Instance.check3=false;
			GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
			GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
			Invoke ("zero12", 0.45f);
		}
		
		if(GameManager.Instance.check4==true)
		{
			Destroy (GameObject.Find("g4(Clone)"), 0.1f);
			
			GameObject.Find ("green4").GetComponent<tk2dButton>().enabled = true;
			
			GameManager.Instance.check4=false;
			GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
			GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
			Invoke ("zero12", 0.45f);
		}
	}
	
	void green1action()
	{
		GameObject.Find ("green1").GetComponent<tk2dButton>().enabled = false;
		
		// The clone starts at world x 2.466281 with a y that differs per green button (1.0339098,
		// 0.9339098, 0.3339098, -0.7339098 for green1 to green4) and identity rotation.
		hit1 = Instantiate(GameObject.Find("g1"), new Vector2(2.466281f,1.0339098f),Quaternion.identity) as GameObject;	
		// The clone grows to scale 2 while it moves; both tweens last 1 second with easeOutExpo,
		// so it reaches full size as it arrives.
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		// The flag tells action1 which pick arrived; it stays true until action1 handles it.
		GameManager.Instance.check1 =true;
		GameManager.Instance.Test1 =true;
		
		// Instantiate without a parent places the clone at the scene root, so local and world
		// coordinates coincide and every pick in this class lands on x -0.3010491, y -1.104971.
		// The oncomplete target is this object, so action1 runs here.
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action1","oncompletetarget",gameObject));
	}
	
	void green2action()
	{
		GameObject.Find ("green2").GetComponent<tk2dButton>().enabled = false;
		
		// green2action to green4action follow green1action but raise no Test flag, because action1
		// treats their picks as wrong.
		hit1 = Instantiate(GameObject.Find("g2"), new Vector2(2.466281f,0.9339098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check2 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action1","oncompletetarget",gameObject));
	}
	
	void green3action()
	{
		GameObject.Find ("green3").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("g3"), new Vector2(2.466281f,0.3339098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check3 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action1","oncompletetarget",gameObject));
	}
	
	void green4action()
	{
		GameObject.Find ("green4").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("g4"), new Vector2(2.466281f,-0.7339098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check4 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action1","oncompletetarget",gameObject));
	}


	/// <summary>
	/// Hides the wrong mark; reached only through the Invoke in zero12.
	/// </summary>
	void zeroagain()
	{
		
		GameObject.Find("wrong").transform.localScale= new Vector2(0f,0f);
	}
	
	/// <summary>
	/// Runs 0.45 seconds after every wrong pick. It collapses the ketchup, onion and egg layers and
	/// all three meat layers, then restores the meat layers the current i_selectedChar uses. For
	/// example, with value 1, a beef1 pick shows on beefs1, is judged wrong, and 0.45 seconds later
	/// beefs1 is back at zero scale while beefs stays visible.
	/// </summary>
	void zero12()
	{
		
		// Scheduled before the layer changes, so the wrong mark is hidden 1.3 seconds after this
		// call whatever happens below.
		Invoke ("zeroagain", 1.3f);
		
		GameObject.Find("ketchup").transform.localScale= new Vector2(0f,0f);
		GameObject.Find("onion").transform.localScale= new Vector2(0f,0f);
		GameObject.Find("eggs").transform.localScale= new Vector2(0f,0f);
		GameObject.Find("beefs").transform.localScale= new Vector2(0f,0f);
		
		GameObject.Find("beefs1").transform.localScale= new Vector2(0f,0f);
		GameObject.Find("beefs2").transform.localScale= new Vector2(0f,0f);
		
		// Only scale is restored, never the sprite, so a beefs layer already set to its cooked
		// sprite by action4 keeps that sprite when it reappears.
		if(GameManager.Instance.i_selectedChar==1)
		{
			GameObject.Find("beefs").transform.localScale= new Vector2(1f,1f);
		}
		
		if(GameManager.Instance.i_selectedChar==2)
		{
			GameObject.Find("beefs").transform.localScale= new Vector2(1f,1f);
			GameObject.Find("beefs1").transform.localScale= new Vector2(1f,1f);
		}
		
		if(GameManager.Instance.i_selectedChar==3)
		{
			GameObject.Find("beefs").transform.localScale= new Vector2(1f,1f);
			GameObject.Find("beefs1").transform.localScale= new Vector2(1f,1f);
			GameObject.Find("beefs2").transform.localScale= new Vector2(1f,1f);
		}
		
	}
	
	void action2()
	{
		
		// action2 judges the ketchup group, flags check5 to check8; every ketchup choice is judged
		// wrong and leaves the ketchup layer at zero scale.
		if(GameManager.Instance.check5==true)
		{
			Destroy (GameObject.Find("k1(Clone)"), 0.1f);
			GameObject.Find("ketchup").GetComponent<tk2dSprite>().color=new Color (1,1,1,1f);
			// Each ketchup button has its own sprite name: ketchup1 uses ketchup2, ketchup2 uses
			// ketchup-copy4, ketchup3 uses ketchup-copy and ketchup4 uses ketchup3.
			GameObject.Find("ketchup").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ketchup").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ketchup2"));
			
			GameObject.Find ("ketchup1").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
			GameManager.Instance.check5=false;
			
			GameObject.Find("ketchup").transform.localScale= new Vector2(0f,0f);
			GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
			
			Invoke ("zero12", 0.45f);
		}
		
		if(GameManager.Instance.check6==true)
		{
			Destroy (GameObject.Find("k2(Clone)"), 0.1f);
			
			GameObject.Find("ketchup").GetComponent<tk2dSprite>().color=new Color (1,1,1,1f);
			GameObject.Find("ketchup").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ketchup").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ketchup-copy4"));
			
			GameObject.Find ("ketchup2").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
			GameManager.Instance.check6=false;
			
			GameObject.Find("ketchup").transform.localScale= new Vector2(0f,0f);
			GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
			
			Invoke ("zero12", 0.45f);
		}
		
		if(GameManager.Instance.check7==true)
		{
			Destroy (GameObject.Find("k3(Clone)"), 0.1f);
			
			GameObject.Find("ketchup").GetComponent<tk2dSprite>().color=new Color (1,1,1,1f);
			GameObject.Find("ketchup").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ketchup").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ketchup-copy"));
			
			GameObject.Find ("ketchup3").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
			GameManager.Instance.check7=false;
			
			GameObject.Find("ketchup").transform.localScale= new Vector2(0f,0f);
			GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
			
			Invoke ("zero12", 0.45f);
		}
		
		if(GameManager.Instance.check8==true)
		{
			Destroy (GameObject.Find("k4(Clone)"), 0.1f);
			
			GameObject.Find("ketchup").GetComponent<tk2dSprite>().color=new Color (1,1,1,1f);
			GameObject.Find("ketchup").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ketchup").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("ketchup3"));
			
			GameObject.Find ("ketchup4").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
			GameManager.Instance.check8=false;
			
			GameObject.Find("ketchup").transform.localScale= new Vector2(0f,0f);
			GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
			Invoke ("zero12", 0.45f);
		}
	}
	
	void ketchup1Action()
	{
		// Same pick sequence as green1action, cloning k1 and handing the arrival to action2
		// through check5.
		GameObject.Find ("ketchup1").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("k1"), new Vector2(2.466281f,1.0339098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check5 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action2","oncompletetarget",gameObject));
		
		
	}
	
	void ketchup2Action()
	{
		GameObject.Find ("ketchup2").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("k2"), new Vector2(2.466281f,0.939098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check6 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action2","oncompletetarget",gameObject));
		
		
	}
	
	void ketchup3Action()
	{
		GameObject.Find ("ketchup3").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("k3"), new Vector2(2.466281f,0.339098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check7 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action2","oncompletetarget",gameObject));
		
	}
	
	void ketchup4Action()
	{
		GameObject.Find ("ketchup4").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("k4"), new Vector2(2.466281f,-0.739098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check8 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action2","oncompletetarget",gameObject));
		
		
		
	}

	void action3()
	{
		
		// action3 judges the onion group, flags check9 to check12; every onion is wrong. The onion
		// layer keeps its scale here, so the chosen onion sprite stays visible for the 0.45
		// seconds until zero12 collapses it.
		if(GameManager.Instance.check9==true)
		{
			Destroy (GameObject.Find("o1(Clone)"), 0.1f);
			GameObject.Find("onion").GetComponent<tk2dSprite>().color=new Color (1,1,1,1f);
			// onion1 and onion4 both use sprite 1, onion2 uses 3 and onion3 uses onion-copy-3.
			GameObject.Find("onion").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("onion").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1"));
			
			GameObject.Find ("onion1").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
			GameManager.Instance.check9=false;
			GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
			Invoke ("zero12", 0.45f);
		}
		
		if(GameManager.Instance.check10==true)
		{
			Destroy (GameObject.Find("o2(Clone)"), 0.1f);
			
			GameObject.Find("onion").GetComponent<tk2dSprite>().color=new Color (1,1,1,1f);
			GameObject.Find("onion").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("onion").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3"));
			
			GameObject.Find ("onion2").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
			GameManager.Instance.check10=false;
			GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
			Invoke ("zero12", 0.45f);
		}
		
		if(GameManager.Instance.check11==true)
		{
			Destroy (GameObject.Find("o3(Clone)"), 0.1f);
			
			GameObject.Find("onion").GetComponent<tk2dSprite>().color=new Color (1,1,1,1f);
			GameObject.Find("onion").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("onion").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("onion-copy-3"));
			
			GameObject.Find ("onion3").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
			GameManager.Instance.check11=false;
			GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
			Invoke ("zero12", 0.45f);
		}
		
		if(GameManager.Instance.check12==true)
		{
			Destroy (GameObject.Find("o4(Clone)"), 0.1f);
			
			GameObject.Find("onion").GetComponent<tk2dSprite>().color=new Color (1,1,1,1f);
			GameObject.Find("onion").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("onion").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1"));
			
			GameObject.Find ("onion4").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
			GameManager.Instance.check12=false;
			
			GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
			Invoke ("zero12", 0.45f);
		}
	}
	
	void onion1Action()
	{
		// Same pick sequence as the other groups, cloning o1 and feeding action3 through check9.
		GameObject.Find ("onion1").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("o1"), new Vector2(2.466281f,1.0339098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check9 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action3","oncompletetarget",gameObject));
		
		
	}
	
	void onion2Action()
	{
		GameObject.Find ("onion2").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("o2"), new Vector2(2.466281f,0.939098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check10 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action3","oncompletetarget",gameObject));
		
		
	}
	
	void onion3Action()
	{
		GameObject.Find ("onion3").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("o3"), new Vector2(2.466281f,0.339098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check11 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action3","oncompletetarget",gameObject));
		
	}
	
	void onion4Action()
	{
		GameObject.Find ("onion4").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("o4"), new Vector2(2.466281f,-0.739098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check12 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action3","oncompletetarget",gameObject));
		
		
	}

	void chicken1action()
	{
		// The chicken buttons clone differently named templates: chicken1 clones beef, chicken2
		// egg, chicken3 beef1 and chicken4 beef2, all judged by action4 through check13 to
		// check16.
		GameObject.Find ("chicken1").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("beef"), new Vector2(2.466281f,1.0339098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check13 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action4","oncompletetarget",gameObject));
		
		
	}
	
	void chicken2action()
	{
		GameObject.Find ("chicken2").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("egg"), new Vector2(2.466281f,0.939098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check14 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action4","oncompletetarget",gameObject));
		
		
	}
	
	void chicken3action()
	{
		GameObject.Find ("chicken3").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("beef1"), new Vector2(2.466281f,0.339098f),Quaternion.identity) as GameObject;	
		// beef1 is the only clone in this class grown to scale 1 instead of 2.
		iTween.ScaleTo(hit1,iTween.Hash("x",1.0f,"y",1.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check15 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action4","oncompletetarget",gameObject));
		
		
	}
	
	void chicken4action()
	{
		GameObject.Find ("chicken4").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("beef2"), new Vector2(2.466281f,-0.739098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check16 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action4","oncompletetarget",gameObject));
		
		
	}
	
	/// <summary>
	/// Which meat piece is right depends on the order size. beef is right for every size, beef1
	/// for sizes 2 and 3 and beef2 for size 3. egg is wrong for every size.
	/// </summary>
	void action4()
	{
		
		// Test3 is raised for any value of i_selectedChar, while tick3 is shown only for values 1,
		// 2 and 3.
		if(GameManager.Instance.check13==true)
		{
			Destroy (GameObject.Find("beef(Clone)"), 0.1f);
			GameObject.Find("beefs").GetComponent<tk2dSprite>().color=new Color (1,1,1,1f);
			// cutlus-1 stays on beefs afterwards, since zero12 restores only its scale.
			GameObject.Find("beefs").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("beefs").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cutlus-1"));
			
			GameObject.Find ("chicken1").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find ("dressound1").GetComponent<AudioSource>().Play();
			GameManager.Instance.Test3 =true;
			
			if(GameManager.Instance.i_selectedChar==1 || GameManager.Instance.i_selectedChar==2 || GameManager.Instance.i_selectedChar==3)
			{
				GameObject.Find("tick3").transform.localScale= new Vector2 (1f,1f);
			}
			GameManager.Instance.check13=false;
		}
		
		// The egg sprite is set and chicken2 re-enabled for any value, but the wrong mark, sound
		// and zero12 reset run only for values 1 to 3.
		if(GameManager.Instance.check14==true)
		{
			Destroy (GameObject.Find("egg(Clone)"), 0.1f);
			
			GameObject.Find("eggs").GetComponent<tk2dSprite>().color=new Color (1,1,1,1f);
			GameObject.Find("eggs").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("eggs").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("egg-fri"));
			
			GameObject.Find ("chicken2").GetComponent<tk2dButton>().enabled = true;
			
			
			GameManager.Instance.check14=false;
			if(GameManager.Instance.i_selectedChar==1 || GameManager.Instance.i_selectedChar==2 || GameManager.Instance.i_selectedChar==3)
			{
				GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
				GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
				Invoke ("zero12", 0.45f);
			}
		}
		
		if(GameManager.Instance.check15==true)
		{
			Destroy (GameObject.Find("beef1(Clone)"), 0.1f);
			
			GameObject.Find("beefs1").GetComponent<tk2dSprite>().color=new Color (1,1,1,1f);
			GameObject.Find("beefs1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("beefs1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("beef-cooked"));
			
			GameObject.Find ("chicken3").GetComponent<tk2dButton>().enabled = true;
			
			
			
			// For values 2 and 3 the pick plays the right sound and shows tick4. For value 1 the
			// branch below marks it wrong, and zero12 then hides beefs1 again because value 1
			// restores only beefs.
			if(GameManager.Instance.i_selectedChar==2 || GameManager.Instance.i_selectedChar==3)
			{
				GameObject.Find ("dressound1").GetComponent<AudioSource>().Play();
				GameObject.Find("tick4").transform.localScale= new Vector2 (1f,1f);
			}
			// Test4 is raised for any size, but only the finish checks of sizes 2 and 3 read it.
			GameManager.Instance.Test4 =true;
			
			GameManager.Instance.check15=false;
			if(GameManager.Instance.i_selectedChar==1)
			{
				GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
				GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
				Invoke ("zero12", 0.45f);
			}
		}
		
		if(GameManager.Instance.check16==true)
		{
			Destroy (GameObject.Find("beef2(Clone)"), 0.1f);
			
			GameObject.Find("beefs2").GetComponent<tk2dSprite>().color=new Color (1,1,1,1f);
			GameObject.Find("beefs2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("beefs2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("meat-4-cooked"));
			
			GameObject.Find ("chicken4").GetComponent<tk2dButton>().enabled = true;
			
			// Test5 is raised whatever the value, but only the finish check for value 3 reads it;
			// for values 1 and 2 the pick is marked wrong and zero12 collapses beefs2.
			GameManager.Instance.Test5 =true;
			
			if(GameManager.Instance.i_selectedChar==3)
			{
				GameObject.Find("tick5").transform.localScale= new Vector2 (1f,1f);
				GameObject.Find ("dressound1").GetComponent<AudioSource>().Play();
			}
			
			GameManager.Instance.check16=false;
			if(GameManager.Instance.i_selectedChar==1 || GameManager.Instance.i_selectedChar==2)
			{
				GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
				GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
				Invoke ("zero12", 0.45f);
			}
		}
		
	}
	
	
	
	void butter1action()
	{
		// Butter buttons clone b1 to b4 and feed action411 through check21 to check24, using the
		// same pick sequence as the other groups.
		GameObject.Find ("butter1").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("b1"), new Vector2(2.466281f,1.0339098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check21 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action411","oncompletetarget",gameObject));
		
		
	}
	
	void butter2action()
	{
		GameObject.Find ("butter2").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("b2"), new Vector2(2.466281f,0.939098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check22 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action411","oncompletetarget",gameObject));
		
		
	}
	
	void butter3action()
	{
		GameObject.Find ("butter3").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("b3"), new Vector2(2.466281f,0.339098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check23 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action411","oncompletetarget",gameObject));
		
		
	}
	
	void butter4action()
	{
		GameObject.Find ("butter4").GetComponent<tk2dButton>().enabled = false;
		
		hit1 = Instantiate(GameObject.Find("b4"), new Vector2(2.466281f,-0.739098f),Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2.0f,"y",2.0f,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo));
		
		GameManager.Instance.check24 =true;
		
		iTween.MoveTo(hit1, iTween.Hash("x",-0.3010491f,"y",-1.104971f,"islocal",true,"time", 1.0f,"easetype",iTween.EaseType.easeOutExpo,"oncomplete","action411","oncompletetarget",gameObject));
		
		
	}
	
	void action411()
	{
		
		// Only b1 is right: butters turns into the cheese sprite and tick2 appears. butters is not
		// in zero12's list, so the cheese stays visible through later wrong picks.
		if(GameManager.Instance.check21==true)
		{
			Destroy (GameObject.Find("b1(Clone)"), 0.1f);
			GameObject.Find("butters").GetComponent<tk2dSprite>().color=new Color (1,1,1,1f);
			GameObject.Find("butters").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("butters").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cheese"));
			
			GameObject.Find ("butter1").GetComponent<tk2dButton>().enabled = true;
			
			// Test2 is raised only here, on arrival, unlike Test1, which green1action also raises
			// when its pick is clicked.
			GameManager.Instance.Test2 =true;
			
			GameObject.Find ("dressound1").GetComponent<AudioSource>().Play();
			GameObject.Find("tick2").transform.localScale= new Vector2(1f,1f);
			GameManager.Instance.check21=false;
			
		}
		
		// Wrong butter picks leave butters unchanged and run the usual wrong sequence of mark,
		// second sound and zero12.
		if(GameManager.Instance.check22==true)
		{
			Destroy (GameObject.Find("b2(Clone)"), 0.1f);
			
			GameObject.Find ("butter2").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
			GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
			Invoke ("zero12", 0.45f);
			GameManager.Instance.check22=false;
		}
		
		if(GameManager.Instance.check23==true)
		{
			Destroy (GameObject.Find("b3(Clone)"), 0.1f);
			
			GameObject.Find ("butter3").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
			GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
			Invoke ("zero12", 0.45f);
			GameManager.Instance.check23=false;
		}
		
		if(GameManager.Instance.check24==true)
		{
			Destroy (GameObject.Find("b4(Clone)"), 0.1f);
			
			GameObject.Find ("butter4").GetComponent<tk2dButton>().enabled = true;
			
			GameObject.Find("wrong").transform.localScale= new Vector2(1f,1f);
			GameObject.Find ("dressound2").GetComponent<AudioSource>().Play();
			Invoke ("zero12", 0.45f);
			GameManager.Instance.check24=false;
		}
	}
}
