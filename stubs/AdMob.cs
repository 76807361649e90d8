// Stand-in for Google's AdMob plug-in (GoogleMobileAds), an ad service that cannot be reached here:
// an interstitial is ready once requested, and showing it prints it.
using UnityEngine;

namespace GoogleMobileAds { }
namespace GoogleMobileAds.Common { }

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class InterstitialAd
    {
        string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show() => Debug.Log("Ad: AdMob interstitial " + adUnitId);
    }
}
