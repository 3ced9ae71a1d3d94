/*
 * Plays the bar1 animator, adds DownArrowEffect to the title object, and after 9 seconds loads a
 * scene chosen from the saved int under cash-01.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		GameObject.Find ("bar1").GetComponent<tk2dSpriteAnimator>().Play ();
		Invoke ("nextscene",9f);
		GameObject.Find ("title").AddComponent<DownArrowEffect>();
	}
	void nextscene()
	{
		// A value of 10 to 90 in steps of ten loads build index value/10 + 1, so 40 loads 5; 100
		// also loads 10. Any other value, including the 0 that GetInt returns for a missing key,
		// loads nothing.
		if(PlayerPrefs.GetInt("cash-01") == 10)
		{
			Application.LoadLevel(2);
		}
		
		if(PlayerPrefs.GetInt("cash-01") == 20)
		{
			Application.LoadLevel(3);
		}
		
		if(PlayerPrefs.GetInt("cash-01") == 30)
		{
			Application.LoadLevel(4);
		}
		
		if(PlayerPrefs.GetInt("cash-01") == 40)
		{
			Application.LoadLevel(5);
		}
		if(PlayerPrefs.GetInt("cash-01") == 50)
		{
			Application.LoadLevel(6);
		}
		if(PlayerPrefs.GetInt("cash-01") == 60)
		{
			Application.LoadLevel(7);
		}
		if(PlayerPrefs.GetInt("cash-01") == 70)
		{
			Application.LoadLevel(8);
		}
		if(PlayerPrefs.GetInt("cash-01") == 80)
		{
			Application.LoadLevel(9);
		}
		if(PlayerPrefs.GetInt("cash-01") == 90)
		{
			Application.LoadLevel(10);
		}
        if (PlayerPrefs.GetInt("cash-01") == 100)
        {
            Application.LoadLevel(10);
        }
	}
	// Update is called once per frame
	void Update () {
	
	}
}
