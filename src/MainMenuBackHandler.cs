using UnityEngine;

public class MainMenuBackHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

    // Escape is only logged here; the main menu does not change scene on back.
    if (Input.GetKeyDown(KeyCode.Escape))
    {
        Debug.Log("mainmenu Back");
      
        Debug.Log("mainmenu Back 2");
    }


	}
}
