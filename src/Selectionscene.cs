/*
 * Runs a character selection screen. On start, three characters slide in along x with staggered
 * delays. As each one arrives, its callback pops a cloud, plays a sound and particles, adds
 * PlayButtonTween to a button and starts an endless eye-blink loop. b1action, b2action and
 * b3action show an interstitial ad and store the chosen character (1, 2 or 3) in GameManager. Each
 * then loads scene 2 after 1.2 seconds.
 */
using UnityEngine;
using System.Collections;

public class Selectionscene : MonoBehaviour {
	public GameObject ch1,ch2,ch3; 
	public GameObject cloud1,cloud2,cloud3;
	public AudioSource sound1;
	public GameObject closeyes,closeyes1,closeyes2,closeyes3,closeyes4,closeyes5;
	
	// Use this for initialization
	void Start () {
		// The delays are 0.26 for ch2, 0.56 for ch1 and 0.66 for ch3, so ch2 arrives first.
		// oncomplete names a method on this object by string, so renaming Nextscness1 to 3 breaks
		// the link.
		iTween.MoveTo (ch1, iTween.Hash ("x", -2.18f,"time", 1.3f,"delay",0.56,"easetype", iTween.EaseType.easeOutBack,"oncomplete","Nextscness2","oncompletetarget",this.gameObject));
		iTween.MoveTo (ch2, iTween.Hash ("x", 0.36f,"time", 1.3f,"delay",0.26,"easetype", iTween.EaseType.easeOutBack,"oncomplete","Nextscness1","oncompletetarget",this.gameObject));
		iTween.MoveTo (ch3, iTween.Hash ("x",3.03f,"time", 1.3f,"delay",0.66,"easetype", iTween.EaseType.easeOutBack,"oncomplete","Nextscness3","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Each cycle turns both eye sprites fully transparent after 0.3 s and opaque again 0.9 s
	/// later. A new coroutine then restarts the cycle, so one blink period is 1.2 s. It runs until
	/// the object is disabled or destroyed.
	/// </summary>
	IEnumerator eyesanim (){
		
		yield return new WaitForSeconds(0.3f);
		
		closeyes.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		closeyes1.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		yield return new WaitForSeconds(0.9f);
		closeyes.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,1.0f);
		closeyes1.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,1.0f);
		StartCoroutine (eyesanim ());
	}
	IEnumerator eyesanim1 (){
		
		yield return new WaitForSeconds(0.3f);
		
		closeyes2.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		closeyes3.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		yield return new WaitForSeconds(0.9f);
		closeyes2.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,1.0f);
		closeyes3.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,1.0f);
		StartCoroutine (eyesanim1 ());
	}
	IEnumerator eyesanim2 (){
		
		yield return new WaitForSeconds(0.3f);
		
		closeyes4.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		closeyes5.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
		yield return new WaitForSeconds(0.9f);
		closeyes4.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,1.0f);
		closeyes5.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,1.0f);
		StartCoroutine (eyesanim2 ());
	}

	/// <summary>
	/// ch2's arrival pops cloud2 to 1.23 and blinks closeyes and closeyes1. Unlike the other two
	/// callbacks, it also adds PlayButtonTween to the cloud itself.
	/// </summary>
	void Nextscness1()
	{
		iTween.ScaleTo(cloud2, iTween.Hash("x",1.23f,"y",1.23f, "time",1.3f, "delay",0.1,"easetype", iTween.EaseType.easeOutBounce));
		cloud2.AddComponent<PlayButtonTween>();
		sound1.GetComponent<AudioSource>().Play();
		GameObject.Find ("blinkparticles1").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("b2").AddComponent<PlayButtonTween>();

		StartCoroutine (eyesanim ());
	}
	/// <summary>
	/// ch1's arrival pops cloud1, readies b1 and blinks closeyes2 and closeyes3.
	/// </summary>
	void Nextscness2()
	{ 
		iTween.ScaleTo(cloud1, iTween.Hash("x",1.23f,"y",1.23f, "time",1.3f, "delay",0.1,"easetype", iTween.EaseType.easeOutBounce));
		sound1.GetComponent<AudioSource>().Play();
		GameObject.Find ("b1").AddComponent<PlayButtonTween>();
		GameObject.Find("blinkparticles").GetComponent<ParticleSystem>().Play(); 
		
		StartCoroutine (eyesanim1 ());
	}

	/// <summary>
	/// ch3's arrival pops cloud3, readies b3 and blinks closeyes4 and closeyes5.
	/// </summary>
	void Nextscness3()
	{
		 
		iTween.ScaleTo(cloud3, iTween.Hash("x",1.23f,"y",1.23f, "time",1.3f, "delay",0.1,"easetype", iTween.EaseType.easeOutBounce));
		sound1.GetComponent<AudioSource>().Play(); 
		
		GameObject.Find("blinkparticles2").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("b3").AddComponent<PlayButtonTween>();

		
		StartCoroutine (eyesanim2 ());
	}

	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Each call schedules its own load, so calling it twice within 1.2 s queues two loads.
	/// </summary>
	void b1action()
	{
		AdInitializer.ShowAdmobInterstitial();
		GameManager.Instance.i_selectedChar = 1;
		Invoke("nextlevel",1.2f);
	
		 
	}
	void b2action()
	{
		AdInitializer.ShowAdmobInterstitial();
		GameManager.Instance.i_selectedChar = 2;
		Invoke("nextlevel",1.2f);
	
		 
	}
	void b3action()
	{
		AdInitializer.ShowAdmobInterstitial();
		GameManager.Instance.i_selectedChar = 3;
		Invoke("nextlevel",1.2f);
		
	
		 
	}
	/// <summary>
	/// Loads by build index 2, the same index CollisionScript checks for its Dress2 handling.
	/// </summary>
	void nextlevel()
	{
		 Application.LoadLevel(2);
	 
	}
}
