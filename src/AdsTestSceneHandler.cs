using UnityEngine;

public class AdsTestSceneHandler : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Back Button
    public void BackButtonPressed()
    {
        // Goes through the loading scene rather than loading MainMenu directly.
        MASHApplication.LoadLevel("MainMenu");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
