/*
 * Drives a simulated progress bar that grows by a fixed step on each call instead of tracking any
 * real loading, then switches scenes once it reaches a threshold. Each call to LoadingSCene comes
 * from this component's Update or from MenuManager after a level is chosen. It raises
 * currentAmmount, updates the percent text and the fill image, and toggles the loading and opening
 * captions. At 97 or more, the Loading scene always moves on to Menu. In the Menu scene, the
 * static MenuManager.LevelNo picks the Classic, Modern or Guns scene, and a matching analytics
 * screen is logged first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Loading : MonoBehaviour {

    /// <summary>
    /// Its Image's fillAmount is recomputed from currentAmmount at the end of every LoadingSCene
    /// call.
    /// </summary>
    public Transform LoadingBar;
    /// <summary>
    /// Needs a Text component; it shows the amount truncated to a whole number with a percent sign.
    /// </summary>
    public Transform TextIndicator;
    /// <summary>
    /// Active while the bar is still growing, then hidden once the scene switch branch runs;
    /// OpeningText is toggled the opposite way.
    /// </summary>
    public Transform Loadingtext;
    public Transform OpeningText;
    public GameObject Center;
    /// <summary>
    /// Progress in percent. It is serialized, so the inspector can give it a starting value other
    /// than zero. Nothing in this class resets it, so once it reaches 97 every later call takes the
    /// scene switch branch.
    /// </summary>
    [SerializeField]
    float currentAmmount;

	// Use this for initialization
	void Start () {

        // The analytics singleton may be missing, so every log call in this class checks it first
        // and skips logging rather than failing.
        if (GoogleAnalytics.instance) {
            GoogleAnalytics.instance.LogScreen("Loading");
        }
    }
	
	// Update is called once per frame
	void Update () {

        // Progress is frame-driven: one step per rendered frame, so how long the bar takes depends
        // on the frame rate.
        LoadingSCene();
    }

    public void LoadingSCene()
    {

        // Starting from 0, 27 calls reach 94.5, the 28th call goes to 98, and the 29th is the
        // first to switch scenes, so the bar never shows 100. The text truncates, so 3.5 displays
        // as 3%.
        if (currentAmmount < 97)
        {
            currentAmmount += 3.5f;
            TextIndicator.GetComponent<Text>().text = ((int)currentAmmount).ToString() + "%";
            Loadingtext.gameObject.SetActive(true);
            OpeningText.gameObject.SetActive(false);

        }
        else
        {
            // This branch repeats on every call at or above 97 until the new scene replaces this
            // one. In any scene other than Loading or Menu, nothing loads and only the captions
            // swap.
            if (Application.loadedLevelName == "Loading")
            {
                Application.LoadLevel("Menu");
            }
            else if (Application.loadedLevelName == "Menu")
            {
                
                // LevelNo comes from MenuManager's buttons. Levels 3, 4, 7, 8 and bonus value 111
                // load Modern, 20 loads Guns, and the other listed values load Classic. A value
                // matching no branch loads nothing and leaves the opening caption showing.
                if (MenuManager.LevelNo == 1)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Level1");
                    }
                    Application.LoadLevel("Classic");
                }
                
                else if (MenuManager.LevelNo == 2)

                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Level2");
                    }
                    Application.LoadLevel("Classic");
                }

                else if (MenuManager.LevelNo == 3)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Level3");
                    }
                    Application.LoadLevel("Modern");
                }

                else if (MenuManager.LevelNo == 4)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Level4");
                    }
                    Application.LoadLevel("Modern");
                }
                else if (MenuManager.LevelNo == 5)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Level5");
                    }
                    Application.LoadLevel("Classic");
                }
                else if (MenuManager.LevelNo == 111)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("BonusLevel1");
                    }
                    Application.LoadLevel("Modern");
                }
                else if (MenuManager.LevelNo == 6)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Level6");
                    }
                    Application.LoadLevel("Classic");
                }
                else if (MenuManager.LevelNo == 7)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Level7");
                    }
                    Application.LoadLevel("Modern");
                }
                else if (MenuManager.LevelNo == 8)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Level8");
                    }
                    Application.LoadLevel("Modern");
                }
                else if (MenuManager.LevelNo == 9)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Level9");
                    }
                    Application.LoadLevel("Classic");
                }
                else if (MenuManager.LevelNo == 10)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Level10");
                    }
                    Application.LoadLevel("Classic");
                }
                else if (MenuManager.LevelNo == 222)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("BonusLevel2");
                    }
                    Application.LoadLevel("Classic");
                }
                else if (MenuManager.LevelNo == 11)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Level11");
                    }
                    Application.LoadLevel("Classic");
                }
                else if (MenuManager.LevelNo == 12)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Level12");
                    }
                    Application.LoadLevel("Classic");
                }
                else if (MenuManager.LevelNo == 13)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Level13");
                    }
                    Application.LoadLevel("Classic");
                }
                else if (MenuManager.LevelNo == 14)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Level14");
                    }
                    Application.LoadLevel("Classic");
                }
                else if (MenuManager.LevelNo == 15)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Level15");
                    }
                    Application.LoadLevel("Classic");
                }
                else if (MenuManager.LevelNo == 333)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Bonus level3");
                    }
                    Application.LoadLevel("Classic");
                }

                else if (MenuManager.LevelNo == 20)
                {
                    if (GoogleAnalytics.instance) {
                        GoogleAnalytics.instance.LogScreen("Guns");
                    }
                    Application.LoadLevel("Guns");
                }
            }

            // Reached whether or not a load was started, so the opening caption replaces the
            // loading caption during the switch.
            Loadingtext.gameObject.SetActive(false);
            OpeningText.gameObject.SetActive(true);
        }


        // currentAmmount is a float, so this is floating-point division; for example, 98 gives a
        // fill of 0.98.
        LoadingBar.GetComponent<Image>().fillAmount = currentAmmount / 100;
        
    }

}
