using UnityEngine;

/// <summary>
/// Hides the on-screen buttons and saves a screenshot of the frame.
/// </summary>
public class CaptureScrn : MonoBehaviour {


	private static CaptureScrn instance;
	private	GameObject buttons;

	
	public static CaptureScrn Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new GameObject("CaptureScrn").AddComponent<CaptureScrn>();	
			}
			return instance;
		}
	}
		// Use this for initialization
	void Awake () {
				// Looked up by name once, so a "buttons" object must exist when this is made.
				buttons = GameObject.Find ("buttons");
		

		}
	

		
		
		// Update is called once per frame
	void Update () {

		}
		
	public void CaptureButtonUp(){
			CaptureScreen ();
	}
		
	public void disableButtons(){
		buttons.SetActive (false);
			
	}
	public void enableButtons(){
		Debug.Log ("btn visible");
		buttons.SetActive (true);


		}
	public void CaptureScreen()
	{	
		Debug.Log ("hello");
		// Buttons are turned off before capturing, and they stay off until enableButtons runs.
		disableButtons();
		string filename="screenshot.png";
		
		Debug.Log ("Inside the capture screen");
		// A bare file name goes under the persistent data path, and each capture replaces the last
		// one.
		Application.CaptureScreenshot(filename);
		Debug.Log ("Application Data-->"+Application.persistentDataPath);
	}
	public void screenShotCapture(){
			
	}
}
