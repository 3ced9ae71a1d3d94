/*
 * Forwards main-menu button presses to AdInitializer. On each menu visit it also decides whether
 * to open the rate-us dialog, using a static visit counter that lasts for the whole process.
 */
using UnityEngine;

public class MainMenuButtons : MonoBehaviour {

    public GameObject RateusDialogue;

	// Use this for initialization
	void Start () {

        if (RateusDialogue == null)
        {
            RateusDialogue = GameObject.Find("RateUsDialogue");
        }
        // The dialog is closed first, so it stays hidden unless the visit count below selects it.
        CloseRateUs();

        bool showRateUsDialogue = false;
        
        // The count is read before it is incremented. The first visit (0) never shows the dialog;
        // it appears when the count is 1, then at 3, 6, 9 and so on, which are the 2nd, 4th and
        // 7th visits.
        if (MASHApplication.MainMenuDisplayCount > 0)
        {
            if (MASHApplication.MainMenuDisplayCount == 1)
            {
                showRateUsDialogue = true;
            }
            else if ((MASHApplication.MainMenuDisplayCount % 3) == 0)
            {
                showRateUsDialogue = true;
            }
        }

        if (showRateUsDialogue)
        {
            if (RateusDialogue != null)
                RateusDialogue.SetActive(true);
        }
        MASHApplication.MainMenuDisplayCount++;
	}

    public void CloseRateUs()
    {
        if (RateusDialogue == null)
            return;
        RateusDialogue.SetActive(false);

    }



    public void MoreAppsButtonClick()
	{
        AdInitializer.MoreAppsButtonPress();
	}

    public void RateUsButtonClick()
    {
        AdInitializer.RateUsButtonPress();
    }
	
    public void MoreAppsCBButtonClick()
    {
        AdInitializer.ShowCBMoreApps();
    }

    public void FBButtonClick()
    {
        AdInitializer.FBButtonClick();
    }

    public void TwitterButtonClick()
    {
        AdInitializer.TwitterButtonClick();
    }

    public void GPlusButtonClick()
    {
        AdInitializer.GPlusButtonClick();
    }

	// Update is called once per frame
	void Update () {
	
	}
}
