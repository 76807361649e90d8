/*
 * Drives the game from the Loading scene through the menu, frame by frame, and checks what the
 * menu scripts show, save and load. Each test gets a fresh run from the Play base constructor. It
 * steps the engine with Frames, presses buttons by name through Host.Click, and reads results from
 * scene objects, PlayerPrefs, statics and the Debug log.
 */
using System.Linq;
using gamemanager;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void LoadingBarClimbsThreeAndAHalfAFrameThenMenuLoads()
    {
        // This frame is the bar's first step of 3.5, which the indicator shows as "3%".
        Frames(1);
        Loading loading = Find<Loading>();
        Assert.Equal("3%", loading.TextIndicator.GetComponent<Text>().text);
        Frames(27);
        // Twenty-eight steps of 3.5 make 98, so the fill reads 0.98 while the Loading scene is
        // still current.
        Assert.Equal(0.98, loading.LoadingBar.GetComponent<Image>().fillAmount, 3);
        Assert.Equal("Loading", Application.loadedLevelName);
        // Twenty-nine frames after New reach the Menu scene, and Menu() waits one more frame so
        // its scripts have started.
        Frames(1);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void MenuOpensWithPushAndAdsInitialisedTimeRunningAndTheMenuPanel()
    {
        // Time is set to zero first, so the check below proves that the menu itself restores
        // normal time.
        Time.timeScale = 0;
        MenuManager menu = Menu();
        // Push is checked by the handler the menu registered on OneSignal, which New clears to
        // null.
        Assert.Equal("HandleNotificationOpened", OneSignal.notificationOpened.Method.Name);
        Assert.True(Advertisement.isInitialized);
        Assert.Equal(1, Time.timeScale);
        Assert.True(menu.Menu.activeSelf);
        Assert.False(menu.Level.activeSelf);
    }

    [Fact]
    public void EachSavedUnlockKeyShowsItsLevelUnlocked()
    {
        MenuManager menu = Menu();
        for (int i = 0; i < UnlockKeys.Length; i++)
        {
            PlayerPrefs.SetInt(UnlockKeys[i], 1);
            Frames(1);
            // Unlocked[i + 1] pairs with UnlockKeys[i], so Unlocked[0] is left out of the count,
            // and after i + 1 keys exactly i + 1 must show.
            Assert.Equal(i + 1, menu.Unlocked.Skip(1).Count(u => u.activeSelf));
            Assert.True(menu.Unlocked[i + 1].activeSelf);
            Assert.False(menu.Locked[i].activeSelf);
            // With 17 keys, setting the first one (i = 0) leaves 16 locked markers, and the last
            // one leaves none.
            Assert.Equal(UnlockKeys.Length - i - 1, menu.Locked.Count(l => l.activeSelf));
        }
    }

    [Fact]
    public void ChoosingALevelAsksAnInterstitialRunsTheMenuBarThenLoadsItsScene()
    {
        Menu();
        // The interstitial is asked for on the click itself, before any frame runs.
        Host.Click("Level3");
        Assert.True(Logged("Ad: AdMob interstitial YOUR_ADMOB_INTERSTITIAL_ID"));
        Frames(1);
        // Choosing a level goes back through the Loading scene, whose bar starts again at "3%".
        Assert.Equal("3%", Find<Loading>().TextIndicator.GetComponent<Text>().text);
        // One frame plus these 28 give the 29 frames the bar needs, and Level3's button loads the
        // Modern scene.
        Frames(28);
        Assert.Equal("Modern", Application.loadedLevelName);
    }

    [Fact]
    public void ChosenGunIsTheOnlyOneHandedOutInTheNextLevel()
    {
        Menu();
        Host.Click("GunSelection");
        // Gun selection also runs the 29-frame loading bar before the Guns scene is current.
        Frames(29);
        Assert.Equal("Guns", Application.loadedLevelName);
        Host.Click("SelectGun", "3");
        Frames(1);
        Assert.Equal(3, GunManager.GunNo);
        GameManager game = Level("Level1");
        // GunNo counts from one, so gun 3 is Guns[2], the only gun left active in Level1.
        Assert.Equal(new[] { false, false, true }, game.Guns.Select(g => g.gameObject.activeSelf));
        Assert.Equal(3, game.WeaponNo.firstWeapon);
        Host.Click("Inventory");
        Frames(1);
        Assert.Equal("Guns", Application.loadedLevelName);
    }

    [Fact]
    public void ClassicOpensTheLevelPanelAndModernLoadsModern()
    {
        MenuManager menu = Menu();
        Host.Click("ClassicPlay");
        Assert.False(menu.Menu.activeSelf);
        Assert.True(menu.Level.activeSelf);
        Host.Click("ModernPlay");
        Frames(1);
        Assert.Equal("Modern", Application.loadedLevelName);
    }

    [Fact]
    public void EscapeOpensTheQuitPanelAndYesQuits()
    {
        MenuManager menu = Menu();
        // Holding escape for one frame swaps the menu panel for the quit panel.
        Input.held.Add("escape");
        Frames(1);
        Assert.False(menu.Menu.activeSelf);
        Assert.True(menu.Escape.activeSelf);
        Host.Click("Yes");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void OutsideLinksOpenTheirAddresses()
    {
        Menu();
        foreach (string link in new[] { "PrivacyPolicy", "RateUS", "MoreGames", "DeerHuntInJungle", "RealJungleHunting", "DeerHuntingFever" })
            Host.Click(link);
        // Distinct makes the count prove six different addresses, not six clicks that log the same
        // one.
        Assert.Equal(6, Debug.logged.Where(l => l.StartsWith("Open URL: https://")).Distinct().Count());
        Assert.True(Logged("Open URL: https://policy.example/privacy"));
    }

    [Fact]
    public void FreeCashFollowsAdReadinessAndAFinishedVideoPaysAHundred()
    {
        // Ads are marked unsupported, so the free-cash button must start disabled.
        Advertisement.isSupported = false;
        MenuManager menu = Menu();
        Assert.False(menu.FreeCash_Btn.interactable);
        Advertisement.Initialize("id");
        // One frame lets the menu see the initialised ads and enable the button.
        Frames(1);
        Assert.True(menu.FreeCash_Btn.interactable);
        // Finishing the rewarded zone's video adds 100 to the static score and shows the reward
        // panel with that amount.
        Host.Click("FreeCash", "rewardedVideoZone");
        Assert.Equal(100, ScoreManager.score);
        Assert.True(menu.Rewarded.activeSelf);
        Assert.Equal("$ 100", menu.R_EarningText.text);
    }

    [Fact]
    public void RemoveAdsButtonHidesOnceRemoveadsIsSaved()
    {
        MenuManager menu = Menu();
        Assert.True(menu.RemoveAdsButton.activeSelf);
        PlayerPrefs.SetInt("Removeads", 1);
        // Saving the flag is enough, and within one frame the menu hides the button.
        Frames(1);
        Assert.False(menu.RemoveAdsButton.activeSelf);
    }
}
