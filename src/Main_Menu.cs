/*
 * Plays the main-menu entrance animations with iTween and shows the banner. When the character's
 * move finishes, Nextscness starts a blink loop that keeps running.
 */
using UnityEngine; 
using System.Collections;


public class Main_Menu : MonoBehaviour {

	public GameObject title,playbtn,closeyes,closeyes1,ch,cloud;



	// Use this for initialization
	void Start () {

        AdInitializer.ShowBannerView();

		iTween.ScaleTo(title,iTween.Hash("x",1f,"y",1f,"time",1.3f,"delay",0.1,"easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(ch,iTween.Hash("x",-3.22f,"y",-0.8f,"time",1.3f,"delay",0.56,"easetype",iTween.EaseType.easeOutBack,"oncomplete","Nextscness","oncompletetarget",this.gameObject));
		iTween.MoveTo(playbtn,iTween.Hash("y",-0.52f,"time",1.3f,"delay",0.1,"easetype",iTween.EaseType.easeOutBounce));
		// A linear move that loops forever, so the cloud keeps drifting for as long as the menu is
		// open.
		iTween.MoveTo(cloud,iTween.Hash("x",5.71f,"time",27.3f,"delay",0.326,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		
	}
	
	void Nextscness()
	{
		StartCoroutine(eyesanim());
	}

	/// <summary>
	/// Waits 0.3 s, hides both eye overlays with alpha 0 for 0.9 s, restores them, then starts
	/// itself again, so the blink repeats every 1.2 s while the object is alive.
	/// </summary>
	IEnumerator eyesanim ()
	{		yield return new WaitForSeconds(0.3f);
		closeyes.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		closeyes1.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
	
		yield return new WaitForSeconds(0.9f);
		closeyes.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		closeyes1.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		
		StartCoroutine(eyesanim());
	}
	
	/// <summary>
	/// Plays three sounds, found by object name, at 0.34, 1.08 and 1.62 s after it starts.
	/// </summary>
	IEnumerator sounds1 ()
	{
		yield return new WaitForSeconds(0.34f);
		GameObject.Find("sounds").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.74f);
		GameObject.Find("sounds1").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(0.54f);
		GameObject.Find("sounds2").GetComponent<AudioSource>().Play();
	}


	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Loads the scene at build index 1 after a 1.2 s delay.
	/// </summary>
	void playbtnaction (){
		Invoke("nextlevel",1.2f);		
	}
	void nextlevel (){
		Application.LoadLevel(1);
	}
}
