/*
 * At scene start this reads the selected character number from GameManager and shows the matching
 * character object. It also starts an endless blink loop for that character's pair of eye sprites,
 * and for choices 2 and 3 it resizes extra item objects found by name. okbutton loads build index
 * 3 and is not called within this class.
 */
using UnityEngine;
using System.Collections;

public class menu_scene : MonoBehaviour {
	
	public GameObject ch1,ch2,ch3;
	public GameObject closeyes,closeyes1,closeyes2,closeyes3,closeyes4,closeyes5;
	
	// Use this for initialization
	void Start () {
		
		// Only the values 1, 2 and 3 are handled, so any other value leaves every character hidden
		// and starts no blink.
		if(GameManager.Instance.i_selectedChar == 1)
        {
		    ch1.SetActive(true);
			StartCoroutine(eyesanim());
		}
		
		if(GameManager.Instance.i_selectedChar == 2)
        {
		    ch2.SetActive(true);
			StartCoroutine(eyesanim1());
			// Assigning a Vector2 to localScale converts it to a Vector3 with z set to 0.
			GameObject.Find("item4").transform.localScale=new Vector2(0.5f,0.5f);
			GameObject.Find("x4").transform.localScale=new Vector2(1f,1f);
		}
		
		if(GameManager.Instance.i_selectedChar == 3)
        {
		    ch3.SetActive(true);
			StartCoroutine(eyesanim2());
			GameObject.Find("item4").transform.localScale=new Vector2(0.5f,0.5f);
			GameObject.Find("x4").transform.localScale=new Vector2(1f,1f);
			GameObject.Find("item5").transform.localScale=new Vector2(0.7f,0.7f);
			GameObject.Find("x5").transform.localScale=new Vector2(1f,1f);
		}
		
		
		
	   
	}
	
	void Update () {
	
	}
	
	/// <summary>
	/// In one blink cycle the sprites go transparent after 0.3 s and opaque again 0.9 s later, a
	/// 1.2 s period, and the coroutine then starts a fresh copy of itself and ends.
	/// </summary>
	IEnumerator eyesanim(){
		
		yield return new WaitForSeconds (0.3f);
		closeyes.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		closeyes1.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		
		yield return new WaitForSeconds (0.9f);
		closeyes.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		closeyes1.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		StartCoroutine(eyesanim());
	}
	/// <summary>
	/// This runs the same 1.2 s cycle as eyesanim, for closeyes2 and closeyes3.
	/// </summary>
	IEnumerator eyesanim1(){
		
		yield return new WaitForSeconds (0.3f);
		closeyes2.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		closeyes3.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		
		yield return new WaitForSeconds (0.9f);
		closeyes2.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		closeyes3.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		StartCoroutine(eyesanim1());
		
	}
	/// <summary>
	/// This runs the same 1.2 s cycle as eyesanim, for closeyes4 and closeyes5.
	/// </summary>
	IEnumerator eyesanim2(){
		
		yield return new WaitForSeconds (0.3f);
		closeyes4.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		closeyes5.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0f);
		
		yield return new WaitForSeconds (0.9f);
		closeyes4.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		closeyes5.GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,1f);
		StartCoroutine(eyesanim2());
		
	}
	
	void okbutton()
	{
		 Application.LoadLevel(3);
	}
}
