/*
 * Sends scene loads through an intermediate loading scene by saving the target scene name in
 * PlayerPrefs first.
 */
using UnityEngine;

public class MASHApplication  {

    
    public static int MainMenuDisplayCount = 0;
        
        public static void LoadLevel(string name)
        {
            PlayerPrefs.SetString("MASHSceneToLoadName", name);            
            Application.LoadLevel("MASHInGameLoading");
        }
}
