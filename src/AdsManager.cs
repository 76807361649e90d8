using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

/// <summary>
/// Kept across scenes from the Loading scene. Shows an AdMob interstitial, or tries Heyzap, Unity Ads
/// and AdMob in the order a method's name gives and shows the first that is ready. No ad shows once
/// Removeads is saved as 1.
/// </summary>
public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance;
    InterstitialAd interstitial;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        interstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_ID");
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void ShowInterstitial()
    {
        if (PlayerPrefs.GetInt("Removeads") != 1 && interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }

    public void HeyzapUnityAdmob()
    {
        if (PlayerPrefs.GetInt("Removeads") == 1)
        {
            return;
        }
        if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();
        }
        else if (Advertisement.IsReady("video"))
        {
            Advertisement.Show("video");
        }
        else
        {
            ShowInterstitial();
        }
    }

    public void UnityHeyzapAdmob()
    {
        if (PlayerPrefs.GetInt("Removeads") == 1)
        {
            return;
        }
        if (Advertisement.IsReady("video"))
        {
            Advertisement.Show("video");
        }
        else if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();
        }
        else
        {
            ShowInterstitial();
        }
    }
}
