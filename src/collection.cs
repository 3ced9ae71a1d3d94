using UnityEngine;
using UnityEngine.UI;

public class collection : MonoBehaviour {
    public GameObject nextbtn;
	// Use this for initialization
	void Start () {
		
	}
    public void item1placing2()
    {
        // Increments the counter shared through GameManager.Instance, so every call made through
        // GameManager.Instance counts toward the same total.
        GameManager.Instance.counter++;
        
        // The check uses equality, so the reveal runs only on the call that takes the counter to
        // 5, not on later calls.
        if (GameManager.Instance.counter == 5)
        {
           
            // When the bounce finishes, iTween calls Nextscness2 on this object.
            iTween.MoveTo(nextbtn, iTween.Hash("y", -1.92f, "time",1.3f , "delay", .56, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "Nextscness2", "oncompletetarget", gameObject));
            GameObject.Find("Clicksound").GetComponent<AudioSource>().Play();
            GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
        }
       
	
    }
    void Nextscness2()
    {
        nextbtn.AddComponent<ScaleBtnEffect12>();
    }
    void nextbtnaction()
    {
        AdInitializer.ShowAdmobInterstitial();
        // Loads the scene at build index 4 right after requesting the interstitial.
        Application.LoadLevel(4);
    }
    void backbtn1()
    {
        Application.LoadLevel(2);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
