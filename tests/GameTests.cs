/*
 * Drives a fresh Scene per test through the same text commands the console host reads, then checks
 * the returned status line or counts phrases logged to the console. xUnit builds a new instance
 * for each test, so each one redirects Console output to its own StringWriter, resets the static
 * cash and level flag, and sends Start to every object. Tests that change an AdsManager field
 * resend Start to that object alone before issuing more commands. The finish test waits in real
 * time, since the stub's Invoke fires from a timer thread.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time over the shared PlayerPrefs, ad stand-ins and console.
public class GameTests
{
    readonly Scene scene = new Scene();
    readonly StringWriter console = new StringWriter();

    public GameTests()
    {
        Console.SetOut(console);
        // PlayerPrefs and LevelCleared are static and survive from one test to the next, so both
        // are reset before Start.
        PlayerPrefs.SetInt("Cash", 0);
        GameManager.LevelCleared = false;
        scene.Start();
    }

    AdsManager Ads => scene.objects["AdsManager"].GetComponent<AdsManager>();

    void StartAds() => scene.objects["AdsManager"].SendMessage("Start");

    string Run(params string[] lines)
    {
        string status = null;
        foreach (string line in lines)
            status = scene.Frame(line);
        return status;
    }

    /// <summary>
    /// Splitting on the phrase gives one more piece than it has matches; two "AdMob interstitial
    /// shown" lines give three pieces, so 2.
    /// </summary>
    int Count(string logged) => console.ToString().Split(logged).Length - 1;

    [Fact]
    public void StoreAddsCashAndTheCounterShowsIt()
    {
        Assert.StartsWith("money 3000 ", Run("Store Buy1"));
        // Money accumulates: Buy1 gives 3000, and Buy3 raises it to 19000, so Buy3 alone adds
        // 16000.
        Assert.StartsWith("money 19000 ", Run("Store Buy3"));
    }

    [Fact]
    public void FinishedRewardedVideoAddsHundredUnlessNoAdIsReady()
    {
        Assert.StartsWith("money 100 ", Run("AdsManager ShowRewardedVideo rewardedVideo"));
        Ads.unityAdID = "";
        StartAds();
        // With the Unity id emptied and ads restarted, money stays at 100 and the single logged
        // Unity ad is still the first one.
        Assert.StartsWith("money 100 ", Run("AdsManager ShowRewardedVideo rewardedVideo"));
        Assert.Equal(1, Count("Unity ad shown"));
    }

    [Fact]
    public void ShowAdPrefersUnityThenAdmobThenNothing()
    {
        Run("AdsManager ShowAd");
        Assert.Equal((1, 0), (Count("Unity ad shown"), Count("AdMob interstitial shown")));
        Ads.unityAdID = "";
        StartAds();
        Run("AdsManager ShowAd");
        // Each emptied id moves ShowAd to the next provider: counts go from (1, 0) to (1, 1), then
        // stay at (1, 1) once neither id is set.
        Assert.Equal((1, 1), (Count("Unity ad shown"), Count("AdMob interstitial shown")));
        Ads.admobInterstitialID = "";
        StartAds();
        Run("AdsManager ShowAd");
        Assert.Equal((1, 1), (Count("Unity ad shown"), Count("AdMob interstitial shown")));
    }

    [Fact]
    public void AdmobInterstitialLoadsAgainAfterOpeningAndNeedsAnId()
    {
        // Both shows log, so opening one interstitial must leave the next one ready.
        Run("AdsManager ShowAdmobInterstitial", "AdsManager ShowAdmobInterstitial");
        Assert.Equal(2, Count("AdMob interstitial shown"));
        Ads.admobInterstitialID = "";
        StartAds();
        Run("AdsManager ShowAdmobInterstitial");
        Assert.Equal(2, Count("AdMob interstitial shown"));
    }

    [Fact]
    public void OneBannerAtATimeAtTheSetPositionAndStyle()
    {
        // A second show while a banner exists logs nothing new; after a destroy, the next show
        // logs a second banner.
        Run("AdsManager ShowAdmobBanner", "AdsManager ShowAdmobBanner");
        Assert.Equal(1, Count("shown at LowerCenter with BANNER"));
        Run("AdsManager DestroyAdmobBanner", "AdsManager ShowAdmobBanner");
        Assert.Equal((1, 2), (Count("destroyed"), Count("shown at LowerCenter with BANNER")));
        Ads.bannerPosition = AdsManager.BannerPosition.UpperRight;
        Ads.bannerStyle = AdsManager.BannerStyle.Smart;
        StartAds();
        Run("AdsManager ShowAdmobBanner");
        Assert.Equal(1, Count("shown at UpperRight with SMART_BANNER"));
    }

    [Fact]
    public void KeysSelectThePlayersMaterials()
    {
        Assert.Contains("material Yellow ", Run("A"));
        Assert.Contains("material Red ", Run("S"));
        Assert.Contains("material Blue ", Run("D"));
    }

    [Fact]
    public void HarvesterColliderAndStopFlagFollowItsEvents()
    {
        // "wait 0" only advances a frame, showing the state the scene has after Start.
        Assert.Contains("Stop False, collider False ", Run("wait 0"));
        // Argument turns "true" into a bool before the message reaches the harvester.
        Assert.Contains("Stop True, collider True ", Run("Harvester MachineCollideron", "Harvester Harvestingon true"));
        Assert.Contains("Stop False, collider False ", Run("Harvester MachineCollideroff", "Harvester Harvestingon false"));
    }

    [Fact]
    public void OnlyTheHarvesterCutsWheat()
    {
        Assert.Contains("wheat collider True ", Run("Wheat OnTriggerEnter Player"));
        // Argument hands the wheat the Player's and then the Harvester's Collider, and only the
        // second disables the wheat's collider.
        Assert.Contains("wheat collider False ", Run("Wheat OnTriggerEnter Harvester"));
    }

    [Fact]
    public void PlayerClearsTheLevelTwoSecondsAfterEnteringTheFinish()
    {
        Assert.EndsWith("level cleared False", Run("Finish OnTriggerEnter Harvester", "wait 3"));
        Assert.EndsWith("level cleared False", Run("Finish OnTriggerEnter Player", "wait 1"));
        // The Harvester sets nothing even after 3 seconds; after the Player enters, the flag is
        // still False at 1 second and True once 1 + 2 = 3 seconds have passed.
        Assert.EndsWith("level cleared True", Run("wait 2"));
    }

    [Fact]
    public void TapToContinueLoadsTheMenuBehindTheLoadingScreen()
    {
        // async1 is static, so it is cleared to show that this test's LoadMenu is what sets it.
        TaptoContinue.async1 = null;
        Assert.Contains("loading screen True ", Run("TapToContinue LoadMenu"));
        Assert.NotNull(TaptoContinue.async1);
        Assert.Equal(1, Count("Loading level 1"));
    }
}
