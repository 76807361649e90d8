/*
 * Drives levels through the host as a player would and checks the game's state afterwards. Each
 * test opens a level by its menu button name with the inherited helpers. It then clicks public
 * methods, fires at targets or sets GameManager fields directly, and runs frames. The assertions
 * read panel flags, HUD texts, the time scale, saved prefs and the log lines printed for ads,
 * screens and URLs. A frame is 1/60 s scaled by the time scale, so at scale 1 sixty frames are one
 * second, and at scale 0 no game time passes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
    /// <summary>
    /// Bottles count here too, since OfType&lt;Target&gt; matches subclasses.
    /// </summary>
    static int Targets() => Object.FindObjectsOfType<Target>().Length + Object.FindObjectsOfType<Bulleye>().Length;

    /// <summary>
    /// Columns: menu button, starting bullets, clip size, seconds on the clock, score goal, scene,
    /// live targets. For example, Level1 starts with 25 bullets, no clip, 40 seconds and a goal of
    /// 40 in Classic with five targets.
    /// </summary>
    [Theory]
    [InlineData("Level1", 25, 0, 40, 40, "Classic", 5)]
    [InlineData("Level2", 22, 0, 40, 50, "Classic", 1)]
    [InlineData("Level3", 22, 0, 40, 56, "Modern", 7)]
    [InlineData("Level4", 27, 0, 60, 100, "Modern", 1)]
    [InlineData("Level5", 35, 0, 70, 200, "Classic", 5)]
    [InlineData("Bonus_Level1", 90, 100, 90, 0, "Modern", 7)]
    [InlineData("Level6", 40, 0, 70, 200, "Classic", 1)]
    [InlineData("Level7", 25, 0, 70, 160, "Modern", 8)]
    [InlineData("Level8", 26, 0, 80, 128, "Modern", 8)]
    [InlineData("Level9", 27, 0, 80, 122, "Classic", 6)]
    [InlineData("Level10", 37, 0, 120, 248, "Classic", 9)]
    [InlineData("Bonus_Level2", 90, 100, 90, 0, "Classic", 5)]
    [InlineData("Level11", 40, 0, 90, 200, "Classic", 1)]
    [InlineData("Level12", 30, 150, 90, 150, "Classic", 10)]
    [InlineData("Level13", 6, 200, 25, 50, "Classic", 5)]
    [InlineData("Level14", 35, 100, 120, 200, "Classic", 5)]
    [InlineData("Level15", 60, 0, 120, 300, "Classic", 5)]
    [InlineData("Bonus_Level3", 90, 0, 90, 0, "Classic", 15)]
    public void EachLevelStartsWithItsAmmoClipTimeGoalSceneAndTargetsFrozenUntilPlay(string button, int ammo, int clip, float time, int goal, string scene, int targets)
    {
        GameManager game = Level(button);
        // With the time scale at 0, sixty frames take no time off the clock, so the values checked
        // below are still those set at load.
        Frames(60);
        Assert.Equal(scene, Application.loadedLevelName);
        Assert.All(game.Guns, g => Assert.Equal((ammo, clip), (g.bulletsLeft, g.bulletsPerClip)));
        Assert.Equal(time, game.totalTime, 0);
        Assert.Equal(goal, game.totalScore);
        Assert.Equal(targets, Targets());
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void PlayPauseAndResumeSetTheClock()
    {
        GameManager game = Level("Level1");
        Host.Click("PlayButton");
        Assert.Equal(1, Time.timeScale);
        Assert.True(game.InputContling.activeSelf && game.PauseButton.activeSelf);
        Host.Click("OnPause");
        Assert.Equal(0, Time.timeScale);
        // Pausing shows an ad, and the Heyzap interstitial is the first choice that is ready.
        Assert.True(Logged("Ad: Heyzap interstitial"));
        Host.Click("OnResume");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void HudShowsAmmoTargetsLeftScoreOfGoalAndTheTimer()
    {
        GameManager game = Level("Level1");
        Host.Click("PlayButton");
        Host.Hit("Target");
        Frames(1);
        // One hit on Level1: 25 bullets become 24, five targets become 4, the score is 8 of the
        // goal 40, and one frame at scale 1 takes 1/60 s off 40, so the clock shows 0:39.
        Assert.Equal(new[] { "24", "4", "8/40", "0:39" }, Texts(game.AmmoText, game.totalTargetText, game.BullEyeScoreText, game.totaltimeText));
        Assert.Equal(Color.black, game.AmmoText.color);
        game.Guns[0].bulletsLeft = 10;
        game.totalTime = 75.5f;
        Frames(1);
        Assert.Equal(Color.black, game.AmmoText.color);
        // 75.5 s shows whole seconds as minutes and seconds: 75 s is 1:15.
        Assert.Equal("1:15", game.totaltimeText.text);
        game.Guns[0].bulletsLeft = 9;
        Frames(1);
        // The ammo text stays black at 10 bullets and turns red at 9.
        Assert.Equal(Color.red, game.AmmoText.color);
    }

    [Fact]
    public void HitTargetScoresForLevelAndEarningsAndABottleGoesButABullsEyeStays()
    {
        GameManager game = Level("Level7");
        Host.Hit("Bottle");
        // Level7 has eight targets: seven bottles and one bull's-eye. The bottle's 8 points go to
        // both scores and take targetSpawned from 7 to 6, and six bottles remain.
        Assert.Equal((8, 8, 6, 6), (game.BullEyeScore, ScoreManager.score, game.targetSpawned, Object.FindObjectsOfType<Bottle>().Length));
        Host.Hit("Bulleye");
        // The bull's-eye adds its 10 points, 8 + 10 = 18, but leaves targetSpawned at 6 and stays
        // live.
        Assert.Equal((18, 18, 6), (game.BullEyeScore, ScoreManager.score, game.targetSpawned));
        Assert.NotNull(Find<Bulleye>());
    }

    [Theory]
    [InlineData("Level4")]
    [InlineData("Level5")]
    [InlineData("Bonus_Level1")]
    [InlineData("Level7")]
    [InlineData("Level12")]
    [InlineData("Bonus_Level2")]
    [InlineData("Level14")]
    [InlineData("Level15")]
    [InlineData("Bonus_Level3")]
    public void TimedRespawnBringsTheTargetsBackOnceAllAreHit(string button)
    {
        GameManager game = Level(button);
        Host.Click("PlayButton");
        int spawned = Object.FindObjectsOfType<Target>().Length;
        while (Find<Target>()) game.Guns[0].Fire(Find<Target>().gameObject);
        Assert.Equal(0, game.targetSpawned);
        // Fifteen frames are a quarter of a second at time scale 1.
        Frames(15);
        Assert.Equal(spawned, Object.FindObjectsOfType<Target>().Length);
    }

    [Theory]
    [InlineData("Level2", false, null, 1)]
    [InlineData("Level6", true, "moveing", 1)]
    [InlineData("Level7", true, "levelv7Anim", 1)]
    [InlineData("Level11", true, "moveing", 2)]
    public void BullsEyeMovesOnItsLevels(string button, bool moving, string clip, float speed)
    {
        Level(button);
        // The Animation sits on the pack that is the bull's-eye's parent.
        Animation animation = Find<Bulleye>().GetComponentInParent<Animation>();
        // The "moveing" state is read on every row, so on Level2 it is the stub's fresh state with
        // speed 1.
        Assert.Equal((moving, clip, speed), (animation.enabled, animation.playing, animation["moveing"].speed));
    }

    [Fact]
    public void GameOverComesTwoSecondsAfterTheClockPassesThreeSeconds()
    {
        GameManager game = Level("Level1");
        Host.Click("PlayButton");
        game.totalTime = 3.5f;
        // From 3.5 s the clock passes 3 s after 30 frames, and two seconds later is frame 150. So
        // at frame 140 no game over has come yet, and at frame 160 it has.
        Frames(140);
        Assert.False(game.GameOver.activeSelf);
        Frames(20);
        Assert.True(game.GameOver.activeSelf);
        Assert.False(game.GamePlay.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Logged("Screen: GameOver"));
    }

    [Theory]
    [InlineData(0, "Your Score: ", "Total Earning: $", "Score: ", "Total Earning: $", "Scores: ")]
    [InlineData(1, "Sua pontuação: ", "Ganhando Total: $", "Ponto: ", "Gnhando: $", "pontuações: ")]
    [InlineData(2, "Tu puntuación: ", "Ganancia Total: $", "Puntuación: ", "Ingresos: $", "Puntuaciones: ")]
    [InlineData(3, "Nilai Anda: ", "Total produktif: $", "Skor: ", "Total produktif: $", "skor: ")]
    public void EndPanelsAndEarningsSpeakTheSavedLanguage(int language, string yourScore, string earning, string score, string earnings, string scores)
    {
        PlayerPrefs.SetInt("Langauge", language);
        GameManager game = Level("Level1");
        Host.Click("PlayButton");
        // Five hits of 8 points each make 40, Level1's goal, so 125 frames later the completion
        // panel shows 40.
        for (int i = 0; i < 5; i++) Host.Hit("Target");
        Frames(125);
        Assert.Equal(new[] { yourScore + 40, earning + 40, score + 1 }, Texts(game.ComplShowScor, game.ComplShowEarning, game.ComplShowTotalScore));
        ScoreManager earned = Find<ScoreManager>();
        Assert.Equal(new[] { earnings + 40, scores + 1 }, Texts(earned.scoreText, earned.dollarText));
        // A restart reloads the scene, and two frames let the load run and the new scripts start.
        // The earnings shown after the game over are still 40.
        Host.Click("OnRestart");
        Frames(2);
        game = Find<GameManager>();
        Host.Click("PlayButton");
        game.Guns[0].bulletsLeft = 0;
        Frames(125);
        Assert.Equal(new[] { yourScore + 0, earning + 40, score + 1 }, Texts(game.GameoverShowScor, game.GameoverShowEarning, game.GameoverShowTotalScore));
    }

    [Fact]
    public void ReachingTheGoalCompletesTheLevelUnlocksTheNextAndAsksForARatingOnEvenLevels()
    {
        GameManager game = Level("Level2");
        Host.Click("PlayButton");
        // Five bull's-eyes of 10 points each make 50, Level2's goal.
        for (int i = 0; i < 5; i++) Host.Hit("Bulleye");
        Frames(125);
        Assert.True(game.LevelComplet.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockL3"));
        Assert.True(game.RatesUs.activeSelf);
        // While the rating prompt shows, the clock keeps running at scale 1.
        Assert.Equal(1, Time.timeScale);
        Frames(60);
        // The completed screen is logged once, even after sixty more frames.
        Assert.Single(Debug.logged, l => l == "Screen: Completed");
        Host.Click("OnRateUs");
        Assert.Contains(Debug.logged, l => l.StartsWith("Open URL: https://"));
    }

    [Theory]
    [InlineData("Level3", false, false, 1)]
    [InlineData("Level4", true, false, 0)]
    public void RatePromptOnlyOnEvenLevelsAndDeactiveRateFreezesInstead(string button, bool deactivate, bool prompt, float timeScale)
    {
        GameManager game = Level(button);
        Host.Click("PlayButton");
        if (deactivate) Host.Click("DeactiveRate");
        // Setting the score straight to the goal ends the level without any shots.
        game.BullEyeScore = game.totalScore;
        Frames(125);
        Assert.True(game.LevelComplet.activeSelf);
        Assert.Equal((prompt, timeScale), (game.RatesUs.activeSelf, Time.timeScale));
    }

    [Fact]
    public void FinishingEachLevelSavesTheNextLevelsUnlockKey()
    {
        for (int i = 0; i < UnlockKeys.Length; i++)
        {
            // Each level starts a fresh run, so the only unlock key found set is the one this
            // level saved.
            New();
            GameManager game = Level(Buttons[i]);
            Host.Click("PlayButton");
            game.BullEyeScore = game.totalScore;
            game.Guns[0].bulletsLeft = 0; // a bonus level ends on ammo
            Frames(1);
            Assert.Equal(new[] { UnlockKeys[i] }, UnlockKeys.Where(k => PlayerPrefs.GetInt(k) == 1));
        }
    }

    [Theory]
    [InlineData("Bonus_Level1", false)]
    [InlineData("Bonus_Level2", true)]
    [InlineData("Bonus_Level3", false)]
    [InlineData("Bonus_Level3", true)]
    public void BonusLevelsHaveNoGoalAndEndOnTimeOrAmmo(string button, bool outOfAmmo)
    {
        GameManager game = Level(button);
        Host.Click("PlayButton");
        if (outOfAmmo) game.Guns[0].bulletsLeft = 0;
        else game.totalTime = 3.1f;
        Frames(130);
        // A bonus level shows a score of 0 and ends with neither game over nor a goal to reach.
        Assert.Equal("0", game.BullEyeScoreText.text);
        Assert.False(game.GameOver.activeSelf);
        // The third bonus level ends on the final-level panel, and the other bonus levels end on
        // the completion panel.
        Assert.Equal(button == "Bonus_Level3", game.FinalLevel.activeSelf);
        Assert.Equal(button != "Bonus_Level3", game.LevelComplet.activeSelf);
        Frames(120);
        // After 250 frames, more than 3.1 s would have run, so a clock still above 0 shows that it
        // stopped when the level ended.
        Assert.True(game.totalTime > 0);
    }

    [Theory]
    [InlineData("Level1", "OnRestart", "Ad: Unity Ads video", "Classic", false)]
    [InlineData("Level2", "OnNext", "Ad: Heyzap interstitial", "Menu", true)]
    [InlineData("Level1", "MainMenu", "Ad: Unity Ads video", "Menu", false)]
    [InlineData("Level2", "Inventory", "Ad: Heyzap interstitial", "Guns", false)]
    public void EndButtonsShowTheAdChainOfTheLevelsParityThenLoadTheirScene(string button, string action, string ad, string scene, bool levelPanel)
    {
        Level(button);
        Debug.logged.Clear();
        Host.Click(action);
        Frames(2);
        // An odd level (Level1) tries Unity Ads first and an even one (Level2) tries Heyzap first.
        // Two frames let the scene load take effect.
        Assert.Equal(ad, Debug.logged.First(l => l.StartsWith("Ad: ")));
        Assert.Equal(scene, Application.loadedLevelName);
        // Only OnNext reaches the menu with its level panel showing; MainMenu reaches the menu
        // with that panel hidden.
        Assert.Equal(levelPanel, Find<MenuManager>()?.Level.activeSelf == true);
    }
}
