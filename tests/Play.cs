using System.Linq;
using gamemanager;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share statics (MenuManager.LevelNo, Time.timeScale ...): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new run from the Loading scene, with the example's scenes, as the start does.
/// </summary>
public abstract class Play
{
    /// <summary>The level buttons in the menu's order; finishing Buttons[i] unlocks UnlockKeys[i].</summary>
    protected static readonly string[] Buttons = { "Level1", "Level2", "Level3", "Level4", "Level5", "Bonus_Level1",
        "Level6", "Level7", "Level8", "Level9", "Level10", "Bonus_Level2", "Level11", "Level12", "Level13", "Level14",
        "Level15", "Bonus_Level3" };
    protected static readonly string[] UnlockKeys = { "UnlockL2", "UnlockL3", "UnlockL4", "UnlockL5", "UnlockBL1",
        "UnlockL6", "UnlockL7", "UnlockL8", "UnlockL9", "UnlockL10", "UnlockBL2", "UnlockL11", "UnlockL12", "UnlockL13",
        "UnlockL14", "UnlockL15", "UnlockBL3" };

    protected Play() => New();

    protected static void New()
    {
        Engine.Reset();
        MenuManager.LevelNo = 0;
        GameManager.NextLevel = false;
        GunManager.GunNo = 0;
        ScoreManager.score = 0;
        Advertisement.isSupported = true;
        Advertisement.isInitialized = false;
        OneSignal.notificationOpened = null;
        Host.Register();
        SceneManager.LoadScene("Loading");
        Engine.Frame();
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    protected static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

    /// <summary>The menu, started: the loading bar takes 29 frames, the menu starts on the next.</summary>
    protected static MenuManager Menu()
    {
        Frames(30);
        return Find<MenuManager>();
    }

    /// <summary>A level chosen with that menu button, loaded through the menu's bar and started.</summary>
    protected static GameManager Level(string button)
    {
        if (Application.loadedLevelName == "Loading") Menu();
        Host.Click(button);
        Frames(30);
        return Find<GameManager>();
    }

    protected static bool Logged(string line) => Debug.logged.Contains(line);

    protected static string[] Texts(params UnityEngine.UI.Text[] texts) => texts.Select(t => t.text).ToArray();
}
