using UnityEngine;


public class MainMenuHandler : MonoBehaviour
{

    // Use this for initialization
    void Start() {


    }

    // Load SDK scene Button
    public void LoadAdsTestSceneWithLoadingScreen()
    {
        // Routes through the loading scene, like the other MASHApplication.LoadLevel calls.
        MASHApplication.LoadLevel("AdsTestScene");
    }

    // Update is called once per frame
    void Update() {

    }
}
