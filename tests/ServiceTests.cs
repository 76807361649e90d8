/*
 * Checks the services that come up with the menu: earnings kept in PlayerPrefs, the screens that
 * analytics logs, and which ad network each AdsManager chain shows. Each test starts a fresh run
 * through Play and reads results from scene texts, PlayerPrefs or Debug log lines.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class ServiceTests : Play
{
    [Fact]
    public void EarningsAreReadFromHightScoreAndAddScoreAndMinusScoreKeepThem()
    {
        PlayerPrefs.SetInt("HightScore", 3045);
        Menu();
        ScoreManager earned = Find<ScoreManager>();
        Assert.Equal(new[] { "Total Earning: $3045", "Scores: 1" }, Texts(earned.scoreText, earned.dollarText));
        // Adding 5 and then taking 50 moves 3045 to 3000, and both the text and the saved
        // HightScore follow.
        earned.AddScore(5);
        earned.MinusScore(50);
        Assert.Equal(new[] { "Total Earning: $3000", "Scores: 0" }, Texts(earned.scoreText, earned.dollarText));
        Assert.Equal(3000, PlayerPrefs.GetInt("HightScore"));
    }

    [Fact]
    public void AnalyticsLogsTheLoadingLevelAndInventoryScreens()
    {
        Level("Level3");
        Host.Click("Inventory");
        // Only log lines that start with "Screen: " are compared, in the order the screens opened.
        Assert.Equal(new[] { "Screen: Loading", "Screen: Level3", "Screen: Inventory" }, Debug.logged.Where(l => l.StartsWith("Screen: ")));
    }

    [Fact]
    public void AdChainsShowTheFirstReadyNetworkInTheirOrderAndNoneOnceAdsAreRemoved()
    {
        Menu();
        AdsManager.Instance.HeyzapUnityAdmob();
        AdsManager.Instance.UnityHeyzapAdmob();
        AdsManager.Instance.ShowInterstitial();
        // With Unity Ads marked uninitialised, the Unity-first chain falls through to Heyzap,
        // which is the fourth expected line.
        Advertisement.isInitialized = false;
        AdsManager.Instance.UnityHeyzapAdmob();
        // Once Removeads is saved, none of the three calls below logs an ad, so the list stops at
        // four.
        PlayerPrefs.SetInt("Removeads", 1);
        AdsManager.Instance.HeyzapUnityAdmob();
        AdsManager.Instance.UnityHeyzapAdmob();
        AdsManager.Instance.ShowInterstitial();
        Assert.Equal(new[] { "Ad: Heyzap interstitial", "Ad: Unity Ads video", "Ad: AdMob interstitial YOUR_ADMOB_INTERSTITIAL_ID", "Ad: Heyzap interstitial" },
            Debug.logged.Where(l => l.StartsWith("Ad: ")));
    }
}
