/*
 * Shows the banner on the selection screen. On Escape, it loads the main menu scene and shows a
 * random interstitial.
 */
using UnityEngine;


public class SelectionScreenBackHandler : MonoBehaviour
{

    public string MainMenuSceneName = "MainMenu";


    // Use this for initialization
    void Start()
    {

        AdInitializer.ShowBannerView();
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Debug.Log("selectionscene Back1 ");
           
            Application.LoadLevel(MainMenuSceneName);
            AdInitializer.ShowRandomInterstitial();
            Debug.Log("selectionscene Back 2");
        }
    }
}
