// Stand-in for the AdMob plug-in: no ad service is reached; ads are logged to the console.
using System;
using UnityEngine;

public enum GADBannerSize { BANNER, SMART_BANNER }

public class GoogleMobileAdBanner { public int id; }

public class AndroidAdMobController
{
    public static readonly AndroidAdMobController instance = new AndroidAdMobController();
    public static AndroidAdMobController Instance => instance;

    public event Action OnInterstitialLoaded = delegate { };
    public event Action OnInterstitialOpened = delegate { };

    string interstitialUnitId;
    int lastBannerId;

    public void Init(string bannerUnitId) { }

    public void SetInterstisialsUnitID(string id) { interstitialUnitId = id; }

    /// <summary>
    /// The loaded event fires at once, inside this call, whenever an id is set; the plug-in raises
    /// it later, after a network load.
    /// </summary>
    public void LoadInterstitialAd()
    {
        if (!string.IsNullOrEmpty(interstitialUnitId))
            OnInterstitialLoaded();
    }

    public void ShowInterstitialAd()
    {
        Debug.Log("AdMob interstitial shown");
        OnInterstitialOpened();
    }

    public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
    {
        GoogleMobileAdBanner banner = new GoogleMobileAdBanner { id = ++lastBannerId };
        Debug.Log("AdMob banner " + banner.id + " shown at " + anchor + " with " + size);
        return banner;
    }

    public void DestroyBanner(int id) { Debug.Log("AdMob banner " + id + " destroyed"); }
}
