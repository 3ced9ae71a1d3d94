/*
 * Runs the burger preparation as a chain of timed steps. Each button handler disables its button
 * and starts an iTween move, and each move's "oncomplete" callback, found by name, starts the next
 * step: burger, then salt, then knife. At the end nextbtn is shown.
 */
using UnityEngine;

public class burgerscene : MonoBehaviour {
	
	public GameObject nextbtn;

	void Start () {
	
	}
	
	void Update () {
	
	}

	/// <summary>
	/// Disables the burger button so it cannot restart the 1 s path move. nextsacenes is invoked at
	/// 1.4 s, after that move ends.
	/// </summary>
	void burgeraction()
	{

		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("burger").GetComponent<tk2dButton>().enabled = false;

		iTween.MoveTo(GameObject.Find("burger"),iTween.Hash("path",iTweenPath.GetPath("path"),"time",1f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.none));

		Invoke("nextsacenes",1.4f);
	}

	void nextsacenes()
	{
		iTween.MoveTo(GameObject.Find("salt"),iTween.Hash("x",3.23f,"time",1f,"delay",0.46f,"easetype",iTween.EaseType.linear,"oncomplete","playstars12","oncompletetarget",gameObject));

	}

	void playstars12()
	{
		GameObject.Find("salt").AddComponent<ScaleBtnEffect12>();
	}

	/// <summary>
	/// Removes the effect and an iTween component left from the slide-in, so nothing fights the 2 s
	/// path1 move. The button is disabled so the move cannot be started again.
	/// </summary>
	void saltaction()
	{
		Destroy(GameObject.Find("salt").GetComponent<ScaleBtnEffect12>());
		Destroy(GameObject.Find("salt").GetComponent<iTween>());
		GameObject.Find("salt").GetComponent<tk2dButton>().enabled = false;

		iTween.MoveTo(GameObject.Find("salt"),iTween.Hash("path",iTweenPath.GetPath("path1"),"time",2f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","playstars123","oncompletetarget",gameObject));
	}

	/// <summary>
	/// Tilts the salt to 140 degrees and starts the sound and particles, and grows layers to scale
	/// 1 over 1.3 s. The shaking stops after 2.7 s.
	/// </summary>
	void playstars123()
	{
		GameObject.Find("salt").transform.localRotation = Quaternion.Euler(0,0,140);
		GameObject.Find("salt").AddComponent<DownArrowEffect>();
		GameObject.Find("mixersound").GetComponent<AudioSource>().Play();
		GameObject.Find("saltparticles").GetComponent<ParticleSystem>().Play();
		iTween.ScaleTo(GameObject.Find("layers"),iTween.Hash("x",1,"y",1,"time",1.3f,"delay",0.26f,"easetype",iTween.EaseType.linear));
		Invoke("stopparticles",2.7f);
	}


	/// <summary>
	/// Stops the salt's tweens and resets its rotation before sending it to x 9. Its arrival
	/// disables mixer and brings in the knife.
	/// </summary>
	void stopparticles()
	{
		GameObject.Find("mixersound").GetComponent<AudioSource>().Stop();
		GameObject.Find("saltparticles").GetComponent<ParticleSystem>().Stop();
		iTween.Stop(GameObject.Find("salt"));
		GameObject.Find("salt").transform.localRotation = Quaternion.Euler(0,0,0);

		iTween.MoveTo(GameObject.Find("salt"),iTween.Hash("x",9,"time",1.3f,"delay",0.26f,"easetype",iTween.EaseType.linear,"oncomplete","playstars123421","oncompletetarget",gameObject));
	}

	void playstars123421()
	{
		GameObject.Find("mixer").SetActive(false);
		iTween.MoveTo(GameObject.Find("knife"),iTween.Hash("x",3.67f,"time",1.3f,"delay",0.26f,"easetype",iTween.EaseType.linear,"oncomplete","adddddrag","oncompletetarget",gameObject));

	}

	void adddddrag()
	{
		GameObject.Find("knife").AddComponent<ScaleBtnEffect12>();
	}

	/// <summary>
	/// Resets the knife to scale 1 and clears its effect and tween before the 1.3 s move to the cut
	/// point. cuttting then adds a 2 s elastic swing.
	/// </summary>
	void knifeaction()
	{
		GameObject.Find("knife").GetComponent<tk2dButton>().enabled = false;
		Destroy(GameObject.Find("knife").GetComponent<ScaleBtnEffect12>());
		Destroy(GameObject.Find("knife").GetComponent<iTween>());
		GameObject.Find("knife").transform.localScale = new Vector2(1,1);
		iTween.MoveTo(GameObject.Find("knife"),iTween.Hash("x",-1.767243f,"y",-1.435015f,"time",1.3f,"delay",0.26f,"easetype",iTween.EaseType.linear,"oncomplete","cuttting","oncompletetarget",gameObject));
	}

	void cuttting()
	{
		iTween.MoveTo(GameObject.Find("knife"),iTween.Hash("x",-3.861589f,"y",-2.240533f,"time",2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","cuttting1","oncompletetarget",gameObject));
		GameObject.Find("watersound").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Hides the knife by setting its scale to zero, lowers burger1 to local y -0.81 and shows
	/// nextbtn.
	/// </summary>
	void cuttting1()
	{
		GameObject.Find("knife").transform.localScale = new Vector2(0,0);

		iTween.MoveTo(GameObject.Find("burger1"),iTween.Hash("y",-0.81f,"islocal",true,"time",1.3f,"easetype",iTween.EaseType.linear));

		GameObject.Find("watersound").GetComponent<AudioSource>().Stop();

		nextbtn.SetActive(true);

	}

	/// <summary>
	/// Calls AdInitializer, then loads build scene index 6.
	/// </summary>
	void nextbtnaction()
	{
		AdInitializer.ShowAdmobInterstitial();
		Application.LoadLevel(6);
	}
}
