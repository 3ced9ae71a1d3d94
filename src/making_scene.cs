/*
 * Runs a fixed step-by-step sequence in which btn1 to btn5 unlock in turn. Each button slides an
 * object in and makes it draggable, and once the object is placed it plays that step's pour,
 * animation or stars before the next button is enabled. Control passes between steps only through
 * iTween oncomplete callbacks and Invoke calls that name methods as strings, so renaming any of
 * these methods breaks the chain without a compile error. The public item1placing methods and the
 * btnNaction, egganim, powerbtn and nextbtnaction methods are not called within this class, so
 * other components or button messages must trigger them in the right order. The last step shakes
 * mixer2 and shows nextbtn, which loads build index 5.
 */
using UnityEngine;

public class making_scene : MonoBehaviour {
	 
	/// <summary>
	/// These are Inspector references; bowls, butter, egg, box and water are the objects that btn1
	/// to btn5 bring in, in that order.
	/// </summary>
	public GameObject btn1,btn2,btn3,btn4,btn5,bowls,powder,layer1,butter,egg,box,water,layer2,layer3,mixer1,nextbtn,mixer2;
	
	
	// Use this for initialization
	void Start () {
		// This slides the object named "baar" to x 2.481383 over 1.3 s after a 0.26 s delay, and
		// only when it arrives does Nextscness2 start btn1's effect.
		iTween.MoveTo(GameObject.Find("baar"), iTween.Hash("x", 2.481383f, "time", 1.3f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "Nextscness2", "oncompletetarget", this.gameObject));
	}
	
	void Nextscness2()
	{
		   btn1.AddComponent<ScaleBtnEffect12>();
	}
	
	void btn1action()
	{
			// Disabling the button first stops a second press from restarting this tween chain,
			// and removing the effect and its iTween component stops the button's own animation.
			btn1.GetComponent<tk2dButton>().enabled=false;
			 Destroy(btn1.GetComponent<ScaleBtnEffect12>());
			Destroy(btn1.GetComponent<iTween>());
			// The drag components are added only after the slide-in completes, via adddrag, so the
			// bowl cannot be grabbed mid-move.
			iTween.MoveTo(bowls, iTween.Hash("x", 2.98f, "time", 1.3f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "adddrag", "oncompletetarget", this.gameObject));
	}

	void adddrag()
	{
			bowls.AddComponent<DDrag>();
			 bowls.AddComponent<ScaleBtnEffect12>();
	}
	

	public void item1placing2 (){
		// This tilts the placed bowl to 45.65 degrees, and the pour starts only after the tilt
		// completes.
		iTween.RotateTo(bowls, iTween.Hash("z", 45.65001f, "time", 1f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "playpowder", "oncompletetarget", this.gameObject));
		
	}
	
	
	void playpowder()
	{
		// GameObject.Find only returns active objects, so every particle and sound object looked
		// up by name must be active when its step runs.
		GameObject.Find("powderparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pouringsound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(powder, iTween.Hash("x", 0f, "y", 0f, "time", 2.3f, "delay", 0.16, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo(layer1, iTween.Hash("x", 1f, "y",1f, "time", 2.3f, "delay", 0.26, "easetype", iTween.EaseType.linear));
		// The 2.7 s wait outlasts both scale tweens: powder finishes at 0.16 + 2.3 = 2.46 s and
		// layer1 at 0.26 + 2.3 = 2.56 s.
		Invoke("stopparticles",2.7f);
	}
	
	void stopparticles()
	{
		GameObject.Find("powderparticles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("pouringsound").GetComponent<AudioSource>().Stop();
		// Tilting back to 0 before moving out keeps the steps strictly sequential: rotate back,
		// then moveout, then playstars.
		iTween.RotateTo(bowls, iTween.Hash("z", 0f, "time", 1f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "moveout", "oncompletetarget", this.gameObject));	
	}
	
	
	void moveout()
	{
		iTween.MoveTo(bowls, iTween.Hash("x", 9f, "time", 1.3f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "playstars", "oncompletetarget", this.gameObject));
	}

	void playstars()
	{
		GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("starsound").GetComponent<AudioSource>().Play();
		// After a 1 s gap following the stars, secondtoool re-enables btn2's tk2dButton and adds
		// its pulse effect.
		Invoke("secondtoool",1);
	}
	
	void secondtoool()
	{
		   btn2.GetComponent<tk2dButton>().enabled=true;
		   btn2.AddComponent<ScaleBtnEffect12>();
	}
	
//btn2-----------------------------------------
	
	
	
	
	void btn2action()
	{
			btn2.GetComponent<tk2dButton>().enabled=false;
			 Destroy(btn2.GetComponent<ScaleBtnEffect12>());
			Destroy(btn2.GetComponent<iTween>());
			// This follows the same pattern as btn1action, with adddrag1 making the butter
			// draggable on arrival.
			iTween.MoveTo(butter, iTween.Hash("x", 2.98f , "time", 1.3f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "adddrag1", "oncompletetarget", this.gameObject));
	}

	void adddrag1()
	{
			butter.AddComponent<DDrag>();
			 butter.AddComponent<ScaleBtnEffect12>();
	}

	


		public void item1placing3 (){
		// Butter is not poured; it drops to y -0.98 and the stars follow directly.
		iTween.MoveTo(butter, iTween.Hash("y", -0.98f, "time", 1.3f, "delay", 0.26, "easetype", iTween.EaseType.linear,"oncomplete", "playstars1", "oncompletetarget", this.gameObject));
		
	}
	void playstars1()
	{
		GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("starsound").GetComponent<AudioSource>().Play();
		 Invoke("nextbtn3",1);
	}
	
	void nextbtn3()
	{
		  btn3.GetComponent<tk2dButton>().enabled=true;
		   btn3.AddComponent<ScaleBtnEffect12>();
	}
	
	
	

	
	void btn3action()
	{
			btn3.GetComponent<tk2dButton>().enabled=false;
			 Destroy(btn3.GetComponent<ScaleBtnEffect12>());
			Destroy(btn3.GetComponent<iTween>());
			iTween.MoveTo(egg, iTween.Hash("x", 2.98f , "time", 1.3f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "adddrag2", "oncompletetarget", this.gameObject));
	}

	void adddrag2()
	{
			egg.AddComponent<DDrag>();
			 egg.AddComponent<ScaleBtnEffect12>();
	}

	


		public void item1placing4 (){
			// The egg step waits for one more input, because it enables the "collider" button and
			// adds PlayButtonTween, and egganim removes both when triggered.
			GameObject.Find("collider").GetComponent<tk2dButton>().enabled = true;
			egg.AddComponent<PlayButtonTween>();
	}
	
	void egganim(){
		
		GameObject.Find("collider").GetComponent<tk2dButton>().enabled = false;
		Destroy(egg.GetComponent<PlayButtonTween>());
		Destroy(egg.GetComponent<iTween>());
		// This plays the egg's sprite animation, and 1.2 s later stopanimation plays the stars
		// effect and queues btn4 one second after that.
		egg.GetComponent<tk2dSpriteAnimator>().Play();
		Invoke("stopanimation",1.2f);
		
	}
	
	void stopanimation()
	{
		GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("starsound").GetComponent<AudioSource>().Play();
		Invoke("nextbtnss",1);
	}
	
	void nextbtnss()
	{
		  btn4.GetComponent<tk2dButton>().enabled=true;
		   btn4.AddComponent<ScaleBtnEffect12>();
	}
	
	
	
	
//btn4-----------------------------------------
	
	
	
	
	void btn4action()
	{
			btn4.GetComponent<tk2dButton>().enabled=false;
			 Destroy(btn4.GetComponent<ScaleBtnEffect12>());
			Destroy(btn4.GetComponent<iTween>());
			iTween.MoveTo(box, iTween.Hash("x", 2.98f , "time", 1.3f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "adddrag4", "oncompletetarget", this.gameObject));
	}

	void adddrag4()
	{
			box.AddComponent<DDrag>();
			 box.AddComponent<ScaleBtnEffect12>();
	}

	
	
	

	public void item1placing5 (){
		      // This is the same tilt-and-pour as the bowl, but it uses powderparticles1 and
		      // pouringsound1 and grows layer2 without shrinking any object.
		      iTween.RotateTo(box, iTween.Hash("z", 45.65001f, "time", 1f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "playpowder1", "oncompletetarget", this.gameObject));
		
	}
	

	
	void playpowder1()
	{
		GameObject.Find("powderparticles1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pouringsound1").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(layer2, iTween.Hash("x", 1f, "y",1f, "time", 2.3f, "delay", 0.26, "easetype", iTween.EaseType.linear));
		// layer2 finishes at 0.26 + 2.3 = 2.56 s, before the 2.7 s stop.
		Invoke("stopparticles1",2.7f);
	}
	
	void stopparticles1()
	{
		GameObject.Find("powderparticles1").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("pouringsound1").GetComponent<AudioSource>().Stop();
		iTween.RotateTo(box, iTween.Hash("z", 0f, "time", 1f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "moveout1", "oncompletetarget", this.gameObject));	
	}
	
	
	void moveout1()
	{
		iTween.MoveTo(box, iTween.Hash("x", 9f, "time", 1.3f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "playstars1234", "oncompletetarget", this.gameObject));
	}

	void playstars1234()
	{
		  // Unlike the other steps, this enables btn5 as soon as the box leaves, with no stars and
		  // no 1 s delay.
		  btn5.GetComponent<tk2dButton>().enabled=true;
		  btn5.AddComponent<ScaleBtnEffect12>();
	}
	
	//btn5-----------------------------------------
	
	
	
	
	void btn5action()
	{
			btn5.GetComponent<tk2dButton>().enabled=false;
			 Destroy(btn5.GetComponent<ScaleBtnEffect12>());
			Destroy(btn5.GetComponent<iTween>());
			iTween.MoveTo(water, iTween.Hash("x", 2.98f , "time", 1.3f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "adddrag5", "oncompletetarget", this.gameObject));
	}

	void adddrag5()
	{
			water.AddComponent<DDrag>();
			 water.AddComponent<ScaleBtnEffect12>();
	}
	
	
	
	

	public void item1placing6 (){
		      // Water tilts to 74.85 degrees, further than the 45.65 used for the bowl and box.
		      iTween.RotateTo(water, iTween.Hash("z", 74.85f, "time", 1f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "playpowder123", "oncompletetarget", this.gameObject));
		
	}
	
	void playpowder123()
	{
		GameObject.Find("waterparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("watersound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(layer3, iTween.Hash("x", 1f, "y",1f, "time", 2.3f, "delay", 0.26, "easetype", iTween.EaseType.linear));
		Invoke("stopparticles11",2.7f);
	}
	
	void stopparticles11()
	{
		GameObject.Find("waterparticles").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
		iTween.RotateTo(water, iTween.Hash("z", 0f, "time", 1f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "moveout11", "oncompletetarget", this.gameObject));	
	}
	
	
	void moveout11()
	{
		iTween.MoveTo(water, iTween.Hash("x", 9f, "time", 1.3f, "delay", 0.26, "easetype", iTween.EaseType.linear, "oncomplete", "playstars12", "oncompletetarget", this.gameObject));
	}

	void playstars12()
	{
		GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
		GameObject.Find("starsound").GetComponent<AudioSource>().Play();
		// Once the water is in, butter and egg are hidden and mixer1 is swapped for mixer2, which
		// is the object powerbtn later shakes.
		butter.SetActive(false);
		egg.SetActive(false);
		mixer1.SetActive(false);
		mixer2.SetActive(true);
		Invoke("nextbtnss131",1);
	}
	
	void nextbtnss131()
	{
		// Arrow1 is shown here by setting its alpha to 1 and hidden in powerbtn with alpha 0;
		// btn11 is found by name, so it must be active.
		GameObject.Find("Arrow1").GetComponent <tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		 GameObject.Find("btn11").AddComponent<ScaleBtnEffect12>();
	}
	
	void powerbtn()
	
	{
		Destroy( GameObject.Find("btn11").GetComponent<ScaleBtnEffect12>());
		Destroy( GameObject.Find("btn11").GetComponent<iTween>());
		
		 GameObject.Find("mixersound").GetComponent<AudioSource>().Play();
		 GameObject.Find("Arrow1").GetComponent <tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		 // Because of pingPong looping, the shake keeps running until iTween.Stop(mixer2) in
		 // nextscenesss 3 s later, which also stops the mixer sound.
		 iTween.ShakeScale(mixer2, iTween.Hash("x", 0.02f, "y", 0.02f, "time", 0.3f, "delay", 0.26, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		 Invoke("nextscenesss",3);
	}
	
	void nextscenesss()
	{
		nextbtn.SetActive(true);
		GameObject.Find("mixersound").GetComponent<AudioSource>().Stop();
		iTween.Stop(mixer2);
		
	}
	
	void nextbtnaction()
	{
		// After requesting the interstitial this loads the scene at build index 5, so reordering
		// the build list changes the destination.
		AdInitializer.ShowAdmobInterstitial();
            Application.LoadLevel(5); 
        
	}
	
	
	void Update () {
	
	}
}
