/*
 * Hides the banner when gameplay starts. On Escape (the Android back key), it loads the selection
 * scene and shows a random interstitial.
 */
using UnityEngine;

public class GamePlaySceneBackHandler : MonoBehaviour
{

    public string SelectionSceneName = "LevelSelection";
    
    // Use this for initialization
    void Start()
    {
        AdInitializer.HideBannerView(); 
    }

    // Update is called once per frame
    void Update()
    {


        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Debug.Log("GamePlay Back");
            
            Application.LoadLevel(SelectionSceneName);
            AdInitializer.ShowRandomInterstitial();
            
            Debug.Log("GamePlay Back 2");
        }
    }
}
