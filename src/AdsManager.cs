using UnityEngine;
using UnityEngine.Advertisements;
using System.Timers;

public class AdsManager : MonoBehaviour
{
    /// <summary>
    /// Static so the static Show and Destroy methods share one banner; null means none is created.
    /// </summary>
    private static GoogleMobileAdBanner banner;

    public enum BannerPosition
    {
        UpperLeft,
        UpperCenter,
        UpperRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        LowerLeft,
        LowerCenter,
        LowerRight
    }

    public enum BannerStyle
    {
        Normal,
        Smart
    }

    // The string ID for the Admob Interstitial Ad
    public string admobInterstitialID;

    // The string ID for the Admob Banner Ad
    public string admobBannerID;

    // The string ID for the Unity Video Ad
    public string unityAdID;

    // Position of the Banner Ad
    public BannerPosition bannerPosition = BannerPosition.LowerCenter;

    // Style of the Banner Ad
    public BannerStyle bannerStyle;

    /// <summary>
    /// Copies of the inspector settings, filled in Start, so static methods can read them.
    /// </summary>
    private static BannerStyle admobBannerStyle;
    private static BannerPosition admobBannerPosition;
    private static bool admobAdLoaded;



    void Start()
    {
        // Make sure this Singleton isn't removed when we load level 2
        DontDestroyOnLoad(gameObject);

        // Subscribe to Events
        AndroidAdMobController.instance.OnInterstitialLoaded += OnInterstisialsLoaded;
        // Handlers are attached before the first load below so its loaded event is not missed.
        AndroidAdMobController.instance.OnInterstitialOpened += OnInterstisialsOpen;

        // Set the Admob Banner and Interstitial IDs
        banner = null;
        admobBannerStyle = bannerStyle;
        admobBannerPosition = bannerPosition;
        AndroidAdMobController.Instance.Init(admobBannerID);
        AndroidAdMobController.Instance.SetInterstisialsUnitID(admobInterstitialID);

        // Initialize the Unity Ad
        Advertisement.Initialize(unityAdID, false);

        // Load the initial interstitial
        admobAdLoaded = false;
        // Preloads so the first interstitial request can be served; the flag stays false until the
        // loaded event.
        AndroidAdMobController.instance.LoadInterstitialAd();
    }

    // Shows a unity Ad if one is ready
    static public void ShowUnityAd()
    {
        if (Advertisement.IsReady() && !Advertisement.isShowing)
        {
            Advertisement.Show();
        }
    }


    // Shows an Admob Interstitial
    static public void ShowAdmobInterstitial()
    {
        if (admobAdLoaded == true)
            AndroidAdMobController.instance.ShowInterstitialAd();
    }


    // Shows the Ad Banner
    static public void ShowAdmobBanner()
    {
        // Only one banner at a time; repeat calls do nothing until DestroyAdmobBanner clears it.
        if (banner == null)
        {
            // Falls back to lower center if the position matches no case.
            TextAnchor anchor = TextAnchor.LowerCenter;
            if (admobBannerPosition == BannerPosition.LowerCenter)
                anchor = TextAnchor.LowerCenter;
            else if (admobBannerPosition == BannerPosition.LowerLeft)
                anchor = TextAnchor.LowerLeft;
            else if (admobBannerPosition == BannerPosition.LowerRight)
                anchor = TextAnchor.LowerRight;
            else if (admobBannerPosition == BannerPosition.MiddleCenter)
                anchor = TextAnchor.MiddleCenter;
            else if (admobBannerPosition == BannerPosition.MiddleLeft)
                anchor = TextAnchor.MiddleLeft;
            else if (admobBannerPosition == BannerPosition.MiddleRight)
                anchor = TextAnchor.MiddleRight;
            else if (admobBannerPosition == BannerPosition.UpperCenter)
                anchor = TextAnchor.UpperCenter;
            else if (admobBannerPosition == BannerPosition.UpperLeft)
                anchor = TextAnchor.UpperLeft;
            else if (admobBannerPosition == BannerPosition.UpperRight)
                anchor = TextAnchor.UpperRight;

            if (admobBannerStyle == BannerStyle.Normal)
            {
                banner = AndroidAdMobController.instance.CreateAdBanner(anchor, GADBannerSize.BANNER);

            }
            else if (admobBannerStyle == BannerStyle.Smart)
            {
                banner = AndroidAdMobController.instance.CreateAdBanner(anchor, GADBannerSize.SMART_BANNER);
            }
        }

    }


    // Kills an existing banner
    static public void DestroyAdmobBanner()
    {
        if (banner != null)
            AndroidAdMobController.instance.DestroyBanner(banner.id);

        // Reset even when no banner existed, so the next show call creates a new one.
        banner = null;
    }


   
    /// <summary>
    /// Prefers a Unity ad; the Admob interstitial is shown only when no Unity ad is ready or one is
    /// already showing.
    /// </summary>
    static public void ShowAd()
    {
        if (Advertisement.IsReady() && !Advertisement.isShowing)
        {
            Advertisement.Show();
        }

        else if (admobAdLoaded == true)
        {
            AndroidAdMobController.instance.ShowInterstitialAd();
        }
    }


       
    void OnInterstisialsLoaded()
    {
        admobAdLoaded = true;
    }


    // Event is triggered when an interstitial opens.
    void OnInterstisialsOpen()
    {
        // If the interstitial is opened, then we are in Ad mode.  
        // reset the loaded flag and preload another interstitial
        admobAdLoaded = false;
        // Loads the next one at once so a later call has an ad ready.
        AndroidAdMobController.instance.LoadInterstitialAd();
    }


    // Displays a rewarded video
    public void ShowRewardedVideo(string zone)
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackHandler;

        // If the zone is not ready nothing is shown and the callback never runs, so no reward.
        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, options);
        }
    }

    // Receives the rewarded video result, and updates the player's cash.
    private void AdCallbackHandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding player...");
                 // Only a finished view pays: 100 is added to the saved total, so 0 becomes 100; a
                 // missing key counts as 0.
                 PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 100);
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
             
                break;
            case ShowResult.Failed:
                Debug.Log("Ad failed");
                break;
        }
    }
}
