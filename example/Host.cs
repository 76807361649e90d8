// The host's part that Unity would do: the scenes' and prefabs' objects, wired as the scenes would
// be (the scenes and prefabs themselves are not written as engine files), and the player's actions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using gamemanager;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host
{
    /// <summary>
    /// Maps each panel made by Panel to the objects made under it with Child, so Show can list a
    /// panel's children. Only panels are keys, so children of the player or of a prefab pack are
    /// not recorded.
    /// </summary>
    static Dictionary<GameObject, List<GameObject>> panels = new Dictionary<GameObject, List<GameObject>>();

    /// <summary>The scenes in build order, and the prefabs that GameManager loads by name.</summary>
    public static void Register()
    {
        // Registration order is the build order, so Loading gets index 0, Menu 1, Classic 2,
        // Modern 3 and Guns 4, which Application.LoadLevel(int) and loadedLevel go by.
        Scene("Loading", BuildLoading);
        Scene("Menu", BuildMenu);
        Scene("Classic", BuildLevel);
        Scene("Modern", BuildLevel);
        // The Guns scene is only a panel with a GunManager; a gun is chosen by clicking SelectGun
        // with its number.
        Scene("Guns", () => Panel("Guns").AddComponent<GunManager>());
        // Packs BottlePack1 to BottlePack4, each holding seven bottles named Bottle1 to Bottle7.
        for (int i = 1; i <= 4; i++) Prefab<Bottle>("BottlePack" + i, 7);
        for (int i = 1; i <= 2; i++) Prefab<Target>("Targets" + i, 5);
        for (int i = 1; i <= 3; i++) Prefab<Target>("AloneTarget" + i, 1);
        foreach (string pack in new[] { "Femalepack", "FemalepackAnim", "FemalepackLine" }) Prefab<Target>(pack, 5);
        Prefab<Target>("Movingtarget", 10);
        foreach (string pack in new[] { "BullEyeModern", "BulleyePack8", "BulleyePack9" }) Prefab<Bulleye>(pack, 1);
    }

    /// <summary>
    /// Wraps each builder so every scene load first forgets the last scene's panels, and Show lists
    /// only panels of the scene now loaded.
    /// </summary>
    static void Scene(string name, Action build) => SceneManager.Register(name, () =>
    {
        panels.Clear();
        build();
    });

    /// <summary>
    /// Builds a pack of count children that each carry a T, and registers it as a prefab by the
    /// pack's name; for example Prefab&lt;Target&gt;("Targets1", 5) gives Targets1 with Target1 to
    /// Target5.
    /// </summary>
    static void Prefab<T>(string name, int count) where T : Component, new()
    {
        GameObject pack = new GameObject(name);
        // Bull's-eye packs carry the Animation that BullsEyeMovesOnItsLevels finds through
        // GetComponentInParent.
        if (typeof(T) == typeof(Bulleye)) pack.AddComponent<Animation>();
        for (int i = 1; i <= count; i++) Child(typeof(T).Name + i, pack).AddComponent<T>();
        // Registering unlists the pack and its children, so they are neither found nor run until a
        // copy is instantiated.
        Resources.Register(name, pack);
    }

    static GameObject Child(string name, GameObject parent)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        // The child joins the list only when its parent is a panel.
        panels.GetValueOrDefault(parent)?.Add(child);
        return child;
    }

    static GameObject Panel(string name)
    {
        GameObject panel = new GameObject(name);
        panels[panel] = new List<GameObject>();
        return panel;
    }

    static Text Label(string name, GameObject panel) => Child(name, panel).AddComponent<Text>();

    static void BuildLoading()
    {
        // Both scripts mark their objects with DontDestroyOnLoad in Awake, so they are built once
        // here and stay through later scene loads.
        new GameObject("AdsManager").AddComponent<AdsManager>();
        new GameObject("GoogleAnalytics").AddComponent<GoogleAnalytics>();
        LoadingBar();
    }

    static Loading LoadingBar()
    {
        GameObject panel = Panel("LoadingBar");
        Loading loading = panel.AddComponent<Loading>();
        loading.LoadingBar = Child("Bar", panel).AddComponent<Image>().transform;
        loading.TextIndicator = Label("Percent", panel).transform;
        loading.Loadingtext = Label("Loading", panel).transform;
        loading.OpeningText = Label("Opening", panel).transform;
        return loading;
    }

    static void Earnings(GameObject panel)
    {
        ScoreManager score = new GameObject("ScoreManager").AddComponent<ScoreManager>();
        score.scoreText = Label("Earnings", panel);
        score.dollarText = Label("Scores", panel);
    }

    static void BuildMenu()
    {
        MenuManager menu = new GameObject("MenuManager").AddComponent<MenuManager>();
        menu.Menu = Panel("Menu");
        menu.Level = Panel("Level");
        menu.Escape = Panel("Escape");
        menu.Escape.SetActive(false);
        menu.Rewarded = Panel("Rewarded");
        menu.Rewarded.SetActive(false);
        menu.R_EarningText = Label("Earning", menu.Rewarded);
        menu.FreeCash_Btn = Child("FreeCash", menu.Menu).AddComponent<Button>();
        menu.RemoveAdsButton = Child("RemoveAds", menu.Menu);
        // Eighteen unlocked entries, Unlocked1 to Unlocked18.
        menu.Unlocked = Enumerable.Range(1, 18).Select(i => Child("Unlocked" + i, menu.Level)).ToArray();
        // Seventeen locked entries, Locked2 to Locked18, since Range(2, 17) starts at 2; the first
        // level has no locked entry.
        menu.Locked = Enumerable.Range(2, 17).Select(i => Child("Locked" + i, menu.Level)).ToArray();
        Earnings(menu.Menu);
        // The menu's loading bar is built but disabled, so the engine calls neither Start nor
        // Update on its Loading script until it is enabled.
        LoadingBar().enabled = false;
    }

    static void BuildLevel()
    {
        GameManager game = new GameObject("GameManager").AddComponent<GameManager>();
        game.player = new GameObject("Player");
        game.WeaponNo = game.player.AddComponent<PlayerWeapons>();
        game.Guns = Enumerable.Range(1, 3).Select(i => Child("Gun" + i, game.player).AddComponent<WeaponBehavior>()).ToArray();
        // Only the first gun is marked as held; a WeaponBehavior whose haveWeapon is false
        // deactivates its object in its Start.
        game.Guns[0].haveWeapon = true;
        // Ten spawn points, SpawnPoint0 to SpawnPoint9, with no parent.
        game.BottleSpawnpoints = Enumerable.Range(0, 10).Select(i => new GameObject("SpawnPoint" + i)).ToArray();
        game.GamePlay = Panel("GamePlay");
        game.totaltimeText = Label("Time", game.GamePlay);
        game.totalTargetText = Label("Targets", game.GamePlay);
        game.BullEyeScoreText = Label("Score", game.GamePlay);
        game.AmmoText = Label("Ammo", game.GamePlay);
        Earnings(game.GamePlay);
        game.GamePaused = Panel("GamePaused");
        game.GamePaused.SetActive(false);
        game.GameOver = Panel("GameOver");
        game.GameoverShowScor = Label("YourScore", game.GameOver);
        game.GameoverShowEarning = Label("Earning", game.GameOver);
        game.GameoverShowTotalScore = Label("Score", game.GameOver);
        game.LevelComplet = Panel("LevelComplete");
        game.ComplShowScor = Label("YourScore", game.LevelComplet);
        game.ComplShowEarning = Label("Earning", game.LevelComplet);
        game.ComplShowTotalScore = Label("Score", game.LevelComplet);
        game.LoadingBar = Panel("LoadingBar");
        game.FinalLevel = Panel("FinalLevel");
        game.InputContling = Panel("InputControls");
        game.PauseButton = Panel("PauseButton");
        game.RatesUs = Panel("RateUs");
    }

    /// <summary>A UI button: calls that public method on the first live script that has it.</summary>
    public static void Click(string method, string argument = null)
    {
        // Only scripts on objects active in the hierarchy are searched, so a button on a hidden
        // panel's script is not reached.
        foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>())
        {
            MethodInfo handler = script.GetType().GetMethod(method);
            if (handler == null) continue;
            // Every parameter gets the same argument converted to its type; for example "click
            // SelectGun 2" passes the int 2, and a method without parameters gets an empty array.
            object[] arguments = handler.GetParameters().Select(p => Convert.ChangeType(argument, p.ParameterType)).ToArray();
            // DoNotWrapExceptions lets an exception thrown by the handler surface as itself rather
            // than inside a TargetInvocationException.
            handler.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            return;
        }
        Console.WriteLine("No live script has " + method);
    }

    /// <summary>Fires the gun in hand at the first live target of that kind (Target, Bottle, Bulleye).</summary>
    public static void Hit(string kind)
    {
        WeaponBehavior gun = Object.FindObjectOfType<WeaponBehavior>();
        // The kind is matched against the exact type name, so "Target" does not pick a Bottle even
        // though Bottle derives from Target.
        MonoBehaviour target = Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(s => s.GetType().Name == kind);
        // Both checks use Object's bool conversion, so a destroyed target or a missing gun prints
        // the message instead.
        if (gun && target) gun.Fire(target.gameObject);
        else Console.WriteLine("Nothing to hit");
    }

    /// <summary>The scene, the time scale, the active panels with what shows on them, and the saved prefs.</summary>
    public static void Show()
    {
        Console.WriteLine("Scene " + Application.loadedLevelName + ", time scale " + Time.timeScale);
        // Only panels active in the hierarchy are listed, and within them only children whose own
        // flag is active; a child with a Text shows its text in quotes.
        foreach (var panel in panels.Where(p => p.Key.activeInHierarchy))
            Console.WriteLine("  " + panel.Key.name + ": " + string.Join(", ", panel.Value.Where(c => c.activeSelf).Select(c => c.name + (c.GetComponent<Text>() is Text t ? " \"" + t.text + "\"" : ""))));
        // The prefs are a SortedDictionary, so they print in key order.
        Console.WriteLine("  prefs: " + string.Join(" ", PlayerPrefs.values.Select(p => p.Key + "=" + p.Value)));
    }
}
