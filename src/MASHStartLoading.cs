using UnityEngine;

public class MASHStartLoading : MonoBehaviour
{

    public string SceneToLoad = "MainMenu";
    public float AnimationTime = 1.0f;

	// Use this for initialization
    void Start()
    {
        // Waits 0.2 s past the animation, so an AnimationTime of 1.0 loads the scene after 1.2 s.
        Invoke("StartLoading", AnimationTime + 0.2f);
	}

    void StartLoading()
    {
        Application.LoadLevel(SceneToLoad);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
