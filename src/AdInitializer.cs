/*
 * Manages banner and interstitial ads, choosing between Google Mobile Ads (AdMob) and Chartboost,
 * and opens the store and social links for menu buttons. Start records the component in the static
 * instance, reads ids from MASHSettings and, once per process, creates and shows a top banner.
 * Static helpers reach the AdMob path through that instance. The interstitial id is
 * PostURL.DynamicInterstitialId when it is set, else the configured id; a loaded ad is shown at
 * once, and a failed load falls back to Chartboost. Per-event helpers alternate networks through
 * PlayerPrefs flags, and the non-static wrappers forward to the static methods.
 */
using UnityEngine;
using System;


using GoogleMobileAds.Api;


public class AdInitializer : MonoBehaviour
{
    /// <summary>
    /// Starts as MASH but is overwritten from settings in InitializeIds; MoreAppsButtonPress uses
    /// it to choose which store page to open.
    /// </summary>
    public static Brand ApplicationUploadBrand = Brand.MASH;
    private string FLURRY_API_ANDROID = "YOUR_FLURRY_API_KEY_ANDROID";
    private string FLURRY_API_IOS = "YOUR_FLURRY_API_KEY_IOS";
    public static string ANDROID_PACKAGE;
    private string UNITY_ADS = "YOUR_UNITY_ADS_GAME_ID";
    private string UNITY_PROJECT_ID = "YOUR_UNITY_PROJECT_ID";
    private string adUnitId = "YOUR_ADMOB_BANNER_UNIT_ID";
    private string adUnitIdInterstitial = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
    public static string MORE_APPS_URL_MASH = "https://play.google.com/store/apps/developer?id=Sample+Studio";
    public static string MORE_APPS_URL_ZENSALIO = "https://play.google.com/store/apps/developer?id=Sample+Studio";
    public static string MORE_APPS_URL_VESPER = "https://play.google.com/store/apps/developer?id=Sample+Studio";
    public static string MORE_APPS_URL_VAIR = "https://play.google.com/store/apps/developer?id=Sample+Studio";
    public static string MORE_APPS_URL_ZAPPY = "https://play.google.com/store/apps/developer?id=Sample+Studio";
    public static string MORE_APPS_URL_TORTAVIK = "https://play.google.com/store/apps/developer?id=Sample+Studio";

    /// <summary>
    /// Replaced on every CreateAndLoadInterstitial call, so it refers only to the most recent
    /// request.
    /// </summary>
    public static InterstitialAd interstitial;
    /// <summary>
    /// Created only in Start's one-time block, so it stays null until then.
    /// </summary>
    public static BannerView bannerView;
    /// <summary>
    /// Static, so it survives scene reloads and limits banner creation to once per process rather
    /// than once per scene.
    /// </summary>
    private static bool initialized;

    public void CreateAndLoadInterstitial()
    {

        string AId = adUnitIdInterstitial;

        // The id fetched by PostURL takes priority; if the fetch failed or carried no "full"
        // field, the id from settings is used.
        if (PostURL.DynamicInterstitialId != null)
        {
            AId = PostURL.DynamicInterstitialId;
        }
        else
        {
            AId = adUnitIdInterstitial;
        }

       
        // The local ad is what the handlers capture, so each handler destroys or shows its own ad
        // even after a later call replaces the static field.
        InterstitialAd ad = interstitial = new InterstitialAd(AId);
        interstitial.AdClosed += (sender, args) => {

            ad.Destroy();
            
        };

        // Showing on load means one call both requests and displays the ad; how long that takes
        // depends on the network.
        interstitial.AdLoaded += (sender, args) =>
        {

            ad.Show();
        };

          // On a failed load the ad is destroyed and a Chartboost interstitial is tried instead,
          // so one request still has a second chance to show something.
          interstitial.AdFailedToLoad += (sender, args) => {

            ad.Destroy();
            ShowChartboost();
            
        };


        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }


    /// <summary>
    /// Runs after a Chartboost interstitial is dismissed or clicked, so a new one is cached before
    /// the next ShowChartboost call.
    /// </summary>
    private static void CacheChartboost(ChartboostSDK.CBLocation location)
    {
        UnityEngine.Debug.Log("I am Caching Chartboost");
        ChartboostSDK.Chartboost.cacheInterstitial(location);
    }

    /// <summary>
    /// Runs on every Start, before the one-time guard, and takes every id from the Android getters
    /// of MASHSettings.
    /// </summary>
    void InitializeIds()
    {

        FLURRY_API_ANDROID = MASHSettings.getFLURRY_API_ANDROID();
        FLURRY_API_IOS     = MASHSettings.getFLURRY_API_IOS(); 




        ChartboostSDK.Chartboost.cacheMoreApps(ChartboostSDK.CBLocation.Default);
        

        // Chartboosts initializations
        ChartboostSDK.Chartboost.cacheInPlay(ChartboostSDK.CBLocation.Default);
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
        // Removing the handler before adding it keeps a single subscription even though this runs
        // on every scene load; otherwise each reload would add one more caching call per event.
        ChartboostSDK.Chartboost.didDismissInterstitial -= CacheChartboost;
        ChartboostSDK.Chartboost.didDismissInterstitial += CacheChartboost;
        ChartboostSDK.Chartboost.didClickInterstitial -= CacheChartboost;
        ChartboostSDK.Chartboost.didClickInterstitial += CacheChartboost;
        

        
        UNITY_ADS = MASHSettings.getUNITY_ADS_ANDROID();
       
        UNITY_PROJECT_ID = MASHSettings.getUNITY_PROJECT_ID_ANDROID();
        
        
        adUnitId = MASHSettings.getAD_UNIT_ID_ANDROID();
        adUnitIdInterstitial = MASHSettings.getAD_UNIT_ID_INTERSTETIAL_ANDROID();
        ApplicationUploadBrand = MASHSettings.getAPPLICATION_UPLOAD_BRAND_ANDROID();

    }

    /// <summary>
    /// Set on every Start, so ShowAdmobInterstitial uses the instance from the current scene.
    /// </summary>
    public static AdInitializer instance;
    // Use this for initialization    
    void Start()
    {
        // Set before the one-time guard, so ShowAdmobInterstitial always uses the latest instance,
        // even after a scene reload.
        instance = this;
        InitializeIds();

        if (!initialized)
        {
            try
            {
                // Set before the work starts and cleared in the catch, so a failed setup lets a
                // later Start try again.
                initialized = true;
                // Keeps the display from dimming or sleeping while the app runs.
                Screen.sleepTimeout = SleepTimeout.NeverSleep;
                Debug.Log("Initializing Ads");
                Debug.Log("Registring unity analytics with " + UNITY_PROJECT_ID);

                // The banner is loaded and shown right away; the scene handlers hide or show it
                // later.
                bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
                // Create an empty ad request.
                AdRequest banner_request = new AdRequest.Builder().Build() ;               
                bannerView.LoadAd(banner_request);
                bannerView.Show();
            }
            catch (Exception e)
            {
                Debug.Log("Error Initializing Ads");
                initialized = false;
            }


        }
    }

    public static void ShowCBMoreApps()
    {
        Debug.Log("Showing Chartboost more apps");
        ChartboostSDK.Chartboost.showMoreApps(ChartboostSDK.CBLocation.Default);
    }

    public static void ShowChartboost()
    {
        // If nothing is cached, this call only starts caching and shows nothing; a later call can
        // then show the ad.
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
        else
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
    }

    public static void ShowBannerView()
    {
        try
        {
            // The banner is shown again only on Android. If Start has not yet created bannerView,
            // the exception is caught and logged.
            if (Application.platform == RuntimePlatform.Android)
            {                bannerView.Show();
           }

        }
        catch (Exception z)
        {
            Debug.Log("Exception Hiding Banner");
        }
       
    }

    public static void HideBannerView()
    {
        try
        {
            // Hides the banner on any platform. Before Start has created bannerView, this throws,
            // and the catch logs it.
            bannerView.Hide();
        }
        catch (Exception z)
        {
            Debug.Log("Exception Hiding Banner");
        }
    }

    public void LogFlurryEvent(string e)
    {
    }


    public static void ShowUnityAdIncentivized()
    {
    }

    public static void ShowUnityAdIncentivized(Action<bool> onVideoPlayed)
    {
    }

    public void HideBannerViewNonStatic()
    {
        HideBannerView();
    }

    public void ShowBannerViewNonStatic()
    {
        ShowBannerView();
    }

    // Admob
    public static void ShowAdmobInterstitial()
    {
        // A Start must already have run, or instance is null.
        instance.CreateAndLoadInterstitial();
    }
   

    public static void ShowGamePlayStartAdd()
    {

        // GetInt returns 0 for a missing key, so the first call ever goes to AdMob. The stored
        // flag then flips between 1 and 0, giving AdMob, Chartboost, AdMob and so on, even across
        // sessions. Each event helper uses its own key, so their turns are independent.
        int i = PlayerPrefs.GetInt("AdsGameStartEvenOdd");
        if (i == 0)
        {
            PlayerPrefs.SetInt("AdsGameStartEvenOdd", 1);
            ShowAdmobInterstitial();
        }
        else
        {
            ShowChartboost();
            PlayerPrefs.SetInt ("AdsGameStartEvenOdd", 0);
        }
    }

    public static void ShowGamePausedAdd()
    {
        // Same alternation as the game-start helper, using a separate key for pauses.
        int i = PlayerPrefs.GetInt("AdsGamePauseEvenOdd");
        if (i == 0)
        {
            PlayerPrefs.SetInt("AdsGamePauseEvenOdd", 1);
            ShowAdmobInterstitial();
        }
        else
        {
            ShowChartboost();
            PlayerPrefs.SetInt("AdsGamePauseEvenOdd", 0);
        }
    }

    public static void ShowGameCompleteScreenAdd()
    {
        // Same alternation, kept separately for the completion screen.
        int i = PlayerPrefs.GetInt("AdsGameCompleteEvenOdd");
        if (i == 0)
        {
            PlayerPrefs.SetInt("AdsGameCompleteEvenOdd", 1);
            ShowAdmobInterstitial();
        }
        else
        {
            ShowChartboost();
            PlayerPrefs.SetInt("AdsGameCompleteEvenOdd", 0);
        }
    }


    public static void ShowGameFaillScreenAdd()
    {
        // Same alternation, kept separately for the failure screen.
        int i = PlayerPrefs.GetInt("AdsGameFailEvenOdd");
        if (i == 0)
        {
            PlayerPrefs.SetInt("AdsGameFailEvenOdd", 1);
            ShowAdmobInterstitial();
        }
        else
        {
            ShowChartboost();
            PlayerPrefs.SetInt("AdsGameFailEvenOdd", 0);
        }
    }




    public static void ShowBackToMainMenuScreenAdd()
    {
    }




    public void ShowGamePlayStartAddNonStatic()
    {
        ShowGamePlayStartAdd();
    }


    public void ShowGamePausedAddNonStatic()
    {
        ShowGamePausedAdd();
    }



    public void ShowGameCompleteScreenAddNonStatic()
    {
        ShowGameCompleteScreenAdd();
    }


    public void ShowGameFaillScreenAddNonStatic()
    {
        ShowGameFaillScreenAdd();
    }

    public void ShowBackToMainMenuScreenAddNonStatic()
    {
        ShowBackToMainMenuScreenAdd();
    }


    // Start GamePlay Scene
    public static void StartGamePlay()
    {
        // first thing toggle is banner view
        HideBannerView();
    }

    public static void ShowRandomInterstitial()
    {
        try
        {

            // The integer Range excludes its upper bound, so d is 0 to 9; values 0 to 4 pick
            // AdMob, which gives each network half the draws.
            int d = UnityEngine.Random.Range(0, 10);
            if (d < 5)
            {
                ShowAdmobInterstitial();
            }
            else
            {
                ShowChartboost();
            }
        }
        catch (Exception e)
        {
            Debug.Log("Exception Showing Interstitial");
        }

    }


    //MoreApps
    public static void MoreAppsButtonPress()
    {
        // Only the six listed brands open a page; any other value opens nothing.
        if (ApplicationUploadBrand == Brand.ZensaLioTech)
        {
            Application.OpenURL(MORE_APPS_URL_ZENSALIO);
        }
        else if (ApplicationUploadBrand == Brand.MASH)
        {
            Application.OpenURL(MORE_APPS_URL_MASH);
        }
        else if (ApplicationUploadBrand == Brand.Vair)
        {
            Application.OpenURL(MORE_APPS_URL_VAIR);
        }
        else if (ApplicationUploadBrand == Brand.Vesper)
        {
            Application.OpenURL(MORE_APPS_URL_VESPER);
        }
        else if (ApplicationUploadBrand == Brand.Zappy)
        {
            Application.OpenURL(MORE_APPS_URL_ZAPPY);
        }
        else if (ApplicationUploadBrand == Brand.Tortavik)
        {
            Application.OpenURL(MORE_APPS_URL_TORTAVIK);
        }

    }
    public static void FBButtonClick()
    {
       Application.OpenURL("https://www.facebook.com/samplestudio/");

    }

    public static void TwitterButtonClick()
    {
         Application.OpenURL("https://twitter.com/samplestudio");
    }


    public static void GPlusButtonClick()
    {

        Application.OpenURL("https://plus.google.com/u/0/100000000000000000000");

    }


    /// <summary>
    /// The package id comes from settings, not from Application, so the rate link follows the
    /// configured package.
    /// </summary>
    public static string GetbundleIdentifier()
    {
        return MASHSettings.getANDROID_PACKAGE(); 
       
    }
    
    public static string GetbundleVersion()
    {
        return MASHSettings.getBUNDLE_VERSION();
    }

    public static string GetproductName()
    {
        return MASHSettings.getNAME();
    }

    public static void RateUsButtonPress()
    {
      // Opens the Play Store details page for the package id returned by GetbundleIdentifier.
      Application.OpenURL("https://play.google.com/store/apps/details?id=" + GetbundleIdentifier());      
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
