// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that cannot be reached here:
// ads are ready once initialised, and showing one prints it; a video
// always plays to its end.
namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public System.Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>The platform's answer; a test may set it false.</summary>
        public static bool isSupported = true;
        public static bool isInitialized;

        public static void Initialize(string gameId) => isInitialized = true;

        public static bool IsReady(string zone) => isInitialized;

        public static void Show(string zone, ShowOptions options = null)
        {
            Debug.Log("Ad: Unity Ads " + zone);
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
