// Stand-in for the Google Analytics plug-in, a service that cannot be reached here: the instance
// lives across scenes and a logged screen is printed.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
    public static GoogleAnalytics instance;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void LogScreen(string title) => Debug.Log("Screen: " + title);
}
