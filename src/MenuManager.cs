/*
 * Runs the main menu. It starts OneSignal notifications and Unity Ads, chooses whether the main
 * panel or the level panel opens, and each frame refreshes every level's locked or unlocked button
 * from saved PlayerPrefs flags. Level buttons request an interstitial, store the chosen level in
 * the static LevelNo and set isloading. Update then drives the shared Loading component each frame
 * until it loads the matching scene. Other buttons open external pages or quit, and FreeCash plays
 * a rewarded video whose callback grants coins.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour
{
    /// <summary>
    /// Static, so Loading reads the chosen level directly without holding a reference to this
    /// component.
    /// </summary>
    public static int LevelNo;

    public Loading load;
    /// <summary>
    /// Set by the level and gun buttons and never cleared here; once true, Update advances the
    /// loading bar on every frame.
    /// </summary>
    bool isloading;

    /// <summary>
    /// Update pairs Unlocked[i] with Locked[i-1] and never touches Unlocked[0], so these arrays
    /// need at least 18 and 17 entries respectively.
    /// </summary>
    public GameObject[] Unlocked;
    public GameObject[] Locked;

    [HideInInspector]
    public GameObject Menu, Level, Escape;
    [HideInInspector]
    public Button FreeCash_Btn;
    [HideInInspector]
    public GameObject Rewarded;
    [HideInInspector]
    public Text R_EarningText;
    public GameObject RemoveAdsButton;
    // Use this for initialization
    void Start()
    {
        // With inFocusDisplayType set to Notification, notifications that arrive while the app is
        // in front are displayed like ordinary ones.
        OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID")
            .HandleNotificationOpened(HandleNotificationOpened)
            .EndInit();
        OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;

        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        }
        else
        {
            Debug.Log("Platform not supported");
        }
        // Puts the time scale back to normal speed, so the menu runs even if an earlier scene left
        // time slowed or stopped.
        Time.timeScale = 1;
        // Finds an active Loading in the scene. If there is none, load stays null and the
        // isloading branch in Update throws a NullReferenceException.
        load = FindObjectOfType<Loading>();

        // When GameManager.NextLevel is true, the menu reopens straight on the level panel instead
        // of the main panel.
        if (GameManager.NextLevel)
        {
            Menu.gameObject.SetActive(false);
            Level.gameObject.SetActive(true);
        }
        else
        {
            Menu.gameObject.SetActive(true);
            Level.gameObject.SetActive(false);
        }
    }
    static void HandleNotificationOpened(OSNotificationOpenedResult result)
    {
    }
    // Update is called once per frame
    void Update()
    {
        // Polled every frame, so the free-cash button tracks whether a rewarded video is ready in
        // that zone.
        if (Advertisement.IsReady("rewardedVideoZone"))
        {
            FreeCash_Btn.interactable = true;
        }
        else
        {
            FreeCash_Btn.interactable = false;
        }
        if (Menu.activeSelf)
        {
            // GetKey stays true while the key is held, but after the first frame Menu is inactive,
            // so the swap to the Escape panel happens once.
            if (Input.GetKey("escape"))
            {
                Menu.gameObject.SetActive(false);
                Escape.gameObject.SetActive(true);

            }
        }
        // This call adds to the Loading component's own Update call, so while that component is
        // enabled the bar advances twice per frame.
        if (isloading)
        {
            load.LoadingSCene();
        }


        // GetInt returns 0 for a missing key, so a level stays locked until its flag is saved as
        // 1. The blocks follow the order of the level buttons below: L2 to L5, BL1, L6 to L10,
        // BL2, L11 to L15, BL3.
        if (PlayerPrefs.GetInt("UnlockL2") == 1)
        {
            Unlocked[1].gameObject.SetActive(true);
            Locked[0].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[1].gameObject.SetActive(false);
            Locked[0].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL3") == 1)
        {
            Unlocked[2].gameObject.SetActive(true);
            Locked[1].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[2].gameObject.SetActive(false);
            Locked[1].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL4") == 1)
        {
            Unlocked[3].gameObject.SetActive(true);
            Locked[2].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[3].gameObject.SetActive(false);
            Locked[2].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL5") == 1)
        {
            Unlocked[4].gameObject.SetActive(true);
            Locked[3].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[4].gameObject.SetActive(false);
            Locked[3].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockBL1") == 1)
        {
            Unlocked[5].gameObject.SetActive(true);
            Locked[4].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[5].gameObject.SetActive(false);
            Locked[4].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL6") == 1)
        {
            Unlocked[6].gameObject.SetActive(true);
            Locked[5].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[6].gameObject.SetActive(false);
            Locked[5].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL7") == 1)
        {
            Unlocked[7].gameObject.SetActive(true);
            Locked[6].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[7].gameObject.SetActive(false);
            Locked[6].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL8") == 1)
        {
            Unlocked[8].gameObject.SetActive(true);
            Locked[7].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[8].gameObject.SetActive(false);
            Locked[7].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL9") == 1)
        {
            Unlocked[9].gameObject.SetActive(true);
            Locked[8].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[9].gameObject.SetActive(false);
            Locked[8].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL10") == 1)
        {
            Unlocked[10].gameObject.SetActive(true);
            Locked[9].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[10].gameObject.SetActive(false);
            Locked[9].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockBL2") == 1)
        {
            Unlocked[11].gameObject.SetActive(true);
            Locked[10].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[11].gameObject.SetActive(false);
            Locked[10].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL11") == 1)
        {
            Unlocked[12].gameObject.SetActive(true);
            Locked[11].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[12].gameObject.SetActive(false);
            Locked[11].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL12") == 1)
        {
            Unlocked[13].gameObject.SetActive(true);
            Locked[12].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[13].gameObject.SetActive(false);
            Locked[12].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL13") == 1)
        {
            Unlocked[14].gameObject.SetActive(true);
            Locked[13].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[14].gameObject.SetActive(false);
            Locked[13].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL14") == 1)
        {
            Unlocked[15].gameObject.SetActive(true);
            Locked[14].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[15].gameObject.SetActive(false);
            Locked[14].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockL15") == 1)
        {
            Unlocked[16].gameObject.SetActive(true);
            Locked[15].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[16].gameObject.SetActive(false);
            Locked[15].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnlockBL3") == 1)
        {
            Unlocked[17].gameObject.SetActive(true);
            Locked[16].gameObject.SetActive(false);
        }
        else
        {
            Unlocked[17].gameObject.SetActive(false);
            Locked[16].gameObject.SetActive(true);
        }


        // This only hides the button; nothing here shows it again if the flag changes.
        if (PlayerPrefs.GetInt("Removeads") == 1)
        {
            RemoveAdsButton.SetActive(false);
        }
    }

    /// <summary>
    /// Swaps panels only; a level starts when one of the level buttons is pressed.
    /// </summary>
    public void ClassicPlay()
    {
        Menu.gameObject.SetActive(false);
        Level.gameObject.SetActive(true);
    }

    public void PrivacyPolicy()
    {
        Application.OpenURL("https://policy.example/privacy");
    }

    /// <summary>
    /// Loads Modern directly, bypassing the loading bar, the interstitial and LevelNo.
    /// </summary>
    public void ModernPlay()
    {
        SceneManager.LoadScene("Modern");
    }

    public void DeerHuntInJungle()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gameone");
    }

    public void RealJungleHunting()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gametwo");
    }

    public void DeerHuntingFever()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gamethree");
    }

    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    public void RateUS()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.thisgame");
    }

    /// <summary>
    /// Application.Quit has no effect in the editor.
    /// </summary>
    public void Yes()
    {
        Application.Quit();
    }

    /// <summary>
    /// Unlike the level buttons, this requests no interstitial before the bar starts.
    /// </summary>
    public void GunSelection()
    {
        LevelNo = 20;
        isloading = true;
    }
    /// <summary>
    /// This records the level after requesting an interstitial and starts the menu's loading bar,
    /// which then loads the level's scene; the methods below follow the same pattern.
    /// </summary>
    public void Level1()
    {
        ShowAds();
        LevelNo = 1;//Level 1
        isloading = true;
       
    }
    public void Level2()
    {
        ShowAds();
        LevelNo = 2;//Level 2
        isloading = true;
      
    }
    public void Level3()
    {
        ShowAds();
        LevelNo = 3;//Level 3
        isloading = true;
    
    }
    public void Level4()
    {
        ShowAds();
        LevelNo = 4;//Level 4
        isloading = true;
      
    }
    public void Level5()
    {
        ShowAds();
        LevelNo = 5;//Level 5
        isloading = true;
       
    }
    public void Bonus_Level1()
    {
        ShowAds();
        LevelNo = 111;//Level bonus 1
        isloading = true;
       
    }

    public void Level6()
    {
        ShowAds();
        LevelNo = 6;//Level 6
        isloading = true;
       
    }
    public void Level7()
    {
        ShowAds();
        LevelNo = 7;//Level 7
        isloading = true;
       
    }
    public void Level8()
    {
        ShowAds();
        LevelNo = 8;//Level 8
        isloading = true;
       
    }
    public void Level9()
    {
        ShowAds();
        LevelNo = 9;//Level 9
        isloading = true;
       
    }
    public void Level10()
    {
        ShowAds();
        LevelNo = 10;//Level 10
        isloading = true;
       
    }

    public void Bonus_Level2()
    {
        ShowAds();
        LevelNo = 222;//Level 2 bonus
        isloading = true;
       
    }

    public void Level11()
    {
        ShowAds();
        LevelNo = 11;//Level 11
        isloading = true;
       
    }
    public void Level12()
    {
        ShowAds();
        LevelNo = 12;//Level 12
        isloading = true;
       
    }
    public void Level13()
    {
        ShowAds();
        LevelNo = 13;//Level 13
        isloading = true;
      
    }
    public void Level14()
    {
        ShowAds();
        LevelNo = 14;//Level 14
        isloading = true;
       
    }
    public void Level15()
    {
        ShowAds();
        LevelNo = 15;//Level 15
        isloading = true;
      
    }

    public void Bonus_Level3()
    {
        ShowAds();
        LevelNo = 333;//Level bonus 3
        isloading = true;
        
    }

    /// <summary>
    /// Every level button calls this before setting LevelNo, so the interstitial is requested
    /// before the loading bar starts moving.
    /// </summary>
    public void ShowAds()
    {
        AdsManager.Instance.ShowInterstitial();
    }


    //Free Coins
    public void FreeCash(string zone)
    {
        // The callback is attached before the readiness check. If the zone is not ready, nothing
        // is shown and the callback never runs.
        var options = new ShowOptions();
        options.resultCallback = AdCallbackhanler;

        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, options);
        }
        else
        {

        }
    }

    /// <summary>
    /// Only a finished video pays out; skipped or failed results grant nothing and leave the panel
    /// hidden.
    /// </summary>
    void AdCallbackhanler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Rewarded.SetActive(true);
                Debug.Log("Ad Finished. Rewarding player...");
                // Adds 100 to the static score; for example, a score of 250 becomes 350 and the
                // text reads "$ 350".
                ScoreManager.score += 100;
                // Writes any pending PlayerPrefs changes to disk.
                PlayerPrefs.Save();
                R_EarningText.text = "$ " + ScoreManager.score;
                // Disabled right after the reward, but Update re-enables it on the next frame in
                // which a video is ready.
                FreeCash_Btn.interactable = false;
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }

}
