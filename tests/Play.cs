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
    protected Play()
    {
        Engine.Reset();
        MenuManager.LevelNo = 0;
        GameManager.NextLevel = false;
        GunManager.GunNo = 0;
        ScoreManager.score = 0;
        Advertisement.isSupported = true;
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

    /// <summary>A level chosen from the menu with that button, loaded through the menu's bar and started.</summary>
    protected static GameManager Level(string button)
    {
        Menu();
        Host.Click(button);
        Frames(30);
        return Find<GameManager>();
    }

    protected static bool Logged(string line) => Debug.logged.Contains(line);
}
