/*
 * Posts the product name to a remote endpoint and stores the "full" field of the JSON reply in
 * DynamicInterstitialId for AdInitializer. It then loads "MainMenuScene" whether the request
 * succeeds, fails or throws.
 */
using UnityEngine;
using System.Collections;
using SimpleJSON;
public class PostURL : MonoBehaviour
{

    public static string DynamicInterstitialId = null;

    void Awake()
    {

        
        
        // The request starts 0.01 s after Awake rather than during Awake itself.
        Invoke("InitialObjecs", 0.01f);
        

    }

    public void InitialObjecs()
    {
        try
        {
            string data = Application.productName;

            var link = "http://ads.example/newapps/android/ads/ids.php";

            WWWForm form = new WWWForm();
            form.AddField("app", data);
            WWW www = new WWW(link, form);
            StartCoroutine(WaitForRequest(www));
        }
        catch (System.Exception e)
        {


            Application.LoadLevel("MainMenuScene");
        }
    }


    IEnumerator WaitForRequest(WWW www)
    {


        yield return www;
        // check for errors
        if (www.error == null)
        {
            Debug.Log("WWW Ok!: " + www.data);

          


            JSONNode N = null;
            // A reply that cannot be parsed leaves N null, so the id stays null and AdInitializer
            // falls back to its configured id.
            try { N = JSON.Parse(www.data); } catch (System.Exception) { }

            Debug.Log("WWW Ok!: " + N);

            JSONNode full = N == null ? null : N["full"];

            // Assigned through SimpleJSON's implicit conversion from a node to a string.
            DynamicInterstitialId = full;
            Debug.Log("Yshoooo " + DynamicInterstitialId);

            Application.LoadLevel("MainMenuScene");
            Debug.Log("WWW full!: " + full);
        }
        else
        {
            Application.LoadLevel("MainMenuScene");
        }



    }




}
