// Stand-in for the Heyzap ads SDK, an ad service that cannot be reached here: an interstitial is
// available once the SDK is started, and showing it prints it.
public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;
    internal static bool started;

    public static void Start(string publisherId, int options) => started = true;
}

public static class HZInterstitialAd
{
    public static bool IsAvailable() => HeyzapAds.started;

    public static void Show() => UnityEngine.Debug.Log("Ad: Heyzap interstitial");
}
