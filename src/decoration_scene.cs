/*
 * Lets the player pick one of five bag decorations. Each itemNaction copies template fN, grows it
 * and moves it onto the bag, and sets GameManager.Instance.checkN. When the move completes,
 * action1 replaces the copy with the deco sprite and stores the choice in bag_count, which
 * billing_scene reads.
 */
using UnityEngine;

public class decoration_scene : MonoBehaviour {

	/// <summary>
	/// hit1 holds only the most recent copy. action1 finds copies by name instead.
	/// </summary>
	public GameObject nextbtn,hit1;
	// Use this for initialization
	void Start () {
	
	}
	

	/// <summary>
	/// Calls AdInitializer, then loads build scene index 9.
	/// </summary>
	void nextbtnaction()
	{
		AdInitializer.ShowAdmobInterstitial();
		Application.LoadLevel(9);
	}
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Handles each checkN flag that is set, in order 1 to 5. It removes the copy "fN(Clone)" after
	/// 0.1 s, shows deco with the matching sprite at the spot the copy reached, and re-enables that
	/// item's button. It then clears the flag, sets bag_count to N and shows nextbtn. If two flags
	/// are set at once, both are handled in one call and the higher N decides the sprite and
	/// bag_count. For example, with check1 and check3 set, deco ends on large-2 and bag_count is 3.
	/// </summary>
	void action1()
	{
		if(GameManager.Instance.check1 == true)
		{
			Destroy(GameObject.Find("f1(Clone)"),0.1f);
			GameObject.Find("deco").GetComponent<tk2dSprite>().color  = new Color(1,1,1,1);
			GameObject.Find("deco").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("deco").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("large-1"));
			GameObject.Find("item1").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("deco").transform.localPosition = new Vector2(1.4f,-0.82f);
			GameObject.Find("dressound1").GetComponent<AudioSource>().Play();
			GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();

			GameManager.Instance.check1  = false;
			GameManager.Instance.bag_count = 1;
			nextbtn.SetActive(true);
		}

		if(GameManager.Instance.check2 == true)
		{
			Destroy(GameObject.Find("f2(Clone)"),0.1f);
			GameObject.Find("deco").GetComponent<tk2dSprite>().color  = new Color(1,1,1,1);
			GameObject.Find("deco").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("deco").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("large-3"));
			GameObject.Find("item2").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("deco").transform.localPosition = new Vector2(1.4f,-0.82f);
			GameObject.Find("dressound1").GetComponent<AudioSource>().Play();
			GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
			
			GameManager.Instance.check2  = false;
			GameManager.Instance.bag_count = 2;
			nextbtn.SetActive(true);
		}
		if(GameManager.Instance.check3 == true)
		{
			Destroy(GameObject.Find("f3(Clone)"),0.1f);
			GameObject.Find("deco").GetComponent<tk2dSprite>().color  = new Color(1,1,1,1);
			GameObject.Find("deco").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("deco").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("large-2"));
			GameObject.Find("item3").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("deco").transform.localPosition = new Vector2(1.4f,-0.82f);
			GameObject.Find("dressound1").GetComponent<AudioSource>().Play();
			GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
			
			GameManager.Instance.check3  = false;
			GameManager.Instance.bag_count = 3;
			nextbtn.SetActive(true);
		}
		if(GameManager.Instance.check4 == true)
		{
			Destroy(GameObject.Find("f4(Clone)"),0.1f);
			GameObject.Find("deco").GetComponent<tk2dSprite>().color  = new Color(1,1,1,1);
			GameObject.Find("deco").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("deco").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("large-5"));
			GameObject.Find("item4").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("deco").transform.localPosition = new Vector2(1.4f,-0.82f);
			GameObject.Find("dressound1").GetComponent<AudioSource>().Play();
			GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
			
			GameManager.Instance.check4  = false;
			GameManager.Instance.bag_count = 4;
			nextbtn.SetActive(true);
		}
		if(GameManager.Instance.check5 == true)
		{
			Destroy(GameObject.Find("f5(Clone)"),0.1f);
			GameObject.Find("deco").GetComponent<tk2dSprite>().color  = new Color(1,1,1,1);
			GameObject.Find("deco").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("deco").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("large-4"));
			GameObject.Find("item5").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("deco").transform.localPosition = new Vector2(1.4f,-0.82f);
			GameObject.Find("dressound1").GetComponent<AudioSource>().Play();
			GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
			
			GameManager.Instance.check5  = false;
			GameManager.Instance.bag_count = 5;
			nextbtn.SetActive(true);
		}
	}

	/// <summary>
	/// Disables item1 until action1 re-enables it, so only one copy of f1 is in flight. The copy
	/// starts at (2.466281, 1.0339098) and has no parent, so the "islocal" target (1.4, -0.82)
	/// equals world coordinates. It doubles in scale over the same 1 s as the move, and the flag is
	/// set before the move so action1 sees it.
	/// </summary>
	void item1action()
	{
		GameObject.Find("item1").GetComponent<tk2dButton>().enabled = false;
		hit1 = Instantiate(GameObject.Find("f1"),new Vector2(2.466281f,1.0339098f), Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2,"y",2,"time",1f,"easetype",iTween.EaseType.linear));		
		GameManager.Instance.check1 = true;	
		iTween.MoveTo(hit1,iTween.Hash("x",1.4f,"y",-0.82f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","action1","oncompletetarget",gameObject));	
	}

	/// <summary>
	/// Same as item1action, for f2, item2 and check2.
	/// </summary>
	void item2action()
	{
		GameObject.Find("item2").GetComponent<tk2dButton>().enabled = false;
		hit1 = Instantiate(GameObject.Find("f2"),new Vector2(2.466281f,1.0339098f), Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2,"y",2,"time",1f,"easetype",iTween.EaseType.linear));		
		GameManager.Instance.check2 = true;	
		iTween.MoveTo(hit1,iTween.Hash("x",1.4f,"y",-0.82f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","action1","oncompletetarget",gameObject));	
	}

	/// <summary>
	/// Same as item1action, for f3, item3 and check3.
	/// </summary>
	void item3action()
	{
		GameObject.Find("item3").GetComponent<tk2dButton>().enabled = false;
		hit1 = Instantiate(GameObject.Find("f3"),new Vector2(2.466281f,1.0339098f), Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2,"y",2,"time",1f,"easetype",iTween.EaseType.linear));		
		GameManager.Instance.check3 = true;	
		iTween.MoveTo(hit1,iTween.Hash("x",1.4f,"y",-0.82f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","action1","oncompletetarget",gameObject));	
	}

	/// <summary>
	/// Same as item1action, for f4, item4 and check4.
	/// </summary>
	void item4action()
	{
		GameObject.Find("item4").GetComponent<tk2dButton>().enabled = false;
		hit1 = Instantiate(GameObject.Find("f4"),new Vector2(2.466281f,1.0339098f), Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2,"y",2,"time",1f,"easetype",iTween.EaseType.linear));		
		GameManager.Instance.check4 = true;	
		iTween.MoveTo(hit1,iTween.Hash("x",1.4f,"y",-0.82f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","action1","oncompletetarget",gameObject));	
	}

	/// <summary>
	/// Same as item1action, for f5, item5 and check5.
	/// </summary>
	void item5action()
	{
		GameObject.Find("item5").GetComponent<tk2dButton>().enabled = false;
		hit1 = Instantiate(GameObject.Find("f5"),new Vector2(2.466281f,1.0339098f), Quaternion.identity) as GameObject;	
		iTween.ScaleTo(hit1,iTween.Hash("x",2,"y",2,"time",1f,"easetype",iTween.EaseType.linear));		
		GameManager.Instance.check5 = true;	
		iTween.MoveTo(hit1,iTween.Hash("x",1.4f,"y",-0.82f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","action1","oncompletetarget",gameObject));	
	}

}
