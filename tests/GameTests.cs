/*
 * These are unit tests that put each game script on bare GameObjects, fill its GameObject fields,
 * then drive it through SendMessage or direct calls. They check object state, PlayerPrefs values
 * and console output. xUnit makes a new instance per test, so each test's output goes to its own
 * StringWriter. PlayerPrefs and the static fields of CollDetection, GamePlayManager and Time last
 * for the whole process, so tests set or clear what they read before acting.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ZenFulcrum.Track;

public class GameTests
{
    StringWriter console = new StringWriter();

    public GameTests()
    {
        Console.SetOut(console);
    }

    /// <summary>
    /// Does the same field filling as the example program, after adding the script to the given
    /// object; every public GameObject field gets a fresh object named after the field.
    /// </summary>
    static T Build<T>(GameObject gameObject) where T : MonoBehaviour, new()
    {
        T script = gameObject.AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields().Where(field => field.FieldType == typeof(GameObject)))
        {
            field.SetValue(script, new GameObject(field.Name));
        }
        return script;
    }

    /// <summary>
    /// Builds the argument that OnTriggerEnter receives: a collider whose object carries the given
    /// tag.
    /// </summary>
    static Collider Tagged(string tag)
    {
        return new GameObject(tag) { tag = tag }.AddComponent<Collider>();
    }

    /// <summary>
    /// Counts non-overlapping occurrences: two "interstitial shown" lines split the output into
    /// three pieces, giving 2; empty output gives 0.
    /// </summary>
    int Count(string text)
    {
        return console.ToString().Split(text).Length - 1;
    }

    [Fact]
    public void MainMenuStartMovesEachButtonToItsTargetAndShowsTheMenu()
    {
        MainMenu mainMenu = Build<MainMenu>(new GameObject("Menu"));
        GameObject[] targets = { mainMenu.playTarget, mainMenu.moreTarget, mainMenu.RateusPos, mainMenu.remAdsPos, mainMenu.LogoPOS };
        GameObject[] buttons = { mainMenu.playButton, mainMenu.moreButton, mainMenu.RemoveAds, mainMenu.RateUs, mainMenu.Logo };
        for (int i = 0; i < targets.Length; i++)
        {
            // Targets start at (0,1,0) through (4,1,0); the asserts expect Start to shift each one
            // two units left, so target 0 ends at (-2,1,0).
            targets[i].transform.position = new Vector3(i, 1, 0);
        }
        // Hiding the panel and stopping time first lets the later asserts show that Start shows
        // the menu and sets timeScale back to 1.
        mainMenu.mainMenuPanel.SetActive(false);
        Time.timeScale = 0;

        mainMenu.gameObject.SendMessage("Start", null);

        for (int i = 0; i < targets.Length; i++)
        {
            Assert.Equal(new Vector3(i - 2, 1, 0), targets[i].transform.position);
            // Buttons and targets are paired by array index, so the order of the two arrays
            // decides which button must end on which target; iTween.MoveTo here sets the position
            // at once.
            Assert.Equal(targets[i].transform.position, buttons[i].transform.position);
        }
        Assert.True(mainMenu.mainMenuPanel.activeSelf);
        Assert.False(mainMenu.levelPanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void PlayAndBackSwitchPanelsAndShowAnInterstitialUntilAdsAreRemoved()
    {
        MainMenu mainMenu = Build<MainMenu>(new GameObject("Menu"));
        // With Rem_ads 0, Play and Back each show one interstitial and request the next, giving
        // two of each.
        PlayerPrefs.SetInt("Rem_ads", 0);

        mainMenu.Play();
        Assert.False(mainMenu.mainMenuPanel.activeSelf);
        Assert.True(mainMenu.levelPanel.activeSelf);
        mainMenu.Back();
        Assert.True(mainMenu.mainMenuPanel.activeSelf);
        Assert.False(mainMenu.levelPanel.activeSelf);
        Assert.Equal(2, Count("interstitial shown"));
        Assert.Equal(2, Count("interstitial requested"));

        mainMenu.Remove_Ads();
        mainMenu.Play();
        mainMenu.Back();
        // Count covers all output since the test began, so unchanged totals mean no ads ran after
        // Remove_Ads.
        Assert.Equal(2, Count("interstitial shown"));
        Assert.Equal(2, Count("interstitial requested"));
    }

    [Fact]
    public void MenuButtonsOpenStorePagesSwitchSoundAndShowARewardedVideo()
    {
        GameObject menu = new GameObject("Menu");
        AudioSource audio = menu.AddComponent<AudioSource>();
        MainMenu mainMenu = Build<MainMenu>(menu);

        mainMenu.RateUS();
        Assert.Contains("store/apps/details?id=", console.ToString());
        mainMenu.MoreGames();
        Assert.Contains("store/apps/developer?id=", console.ToString());
        // SoundOn disables the audio source and SoundOFF enables it; these asserts fix that
        // mapping.
        mainMenu.SoundOn();
        Assert.False(audio.enabled);
        mainMenu.SoundOFF();
        Assert.True(audio.enabled);
        mainMenu.RewardedVideo();
        Assert.Contains("rewarded video shown", console.ToString());
        Assert.Contains("rewarded video requested", console.ToString());
    }

    [Fact]
    public void LevelSelectionUnlocksCompletedLevelsAndLoadsTheChosenOne()
    {
        LevelSelection selection = Build<LevelSelection>(new GameObject("Menu"));
        selection.levels = Enumerable.Range(0, 6).Select(i => new Button()).ToArray();
        PlayerPrefs.SetInt("LevelCompleted", 2);
        PlayerPrefs.SetInt("FirstLoad", 1);
        selection.loading.SetActive(true);

        selection.gameObject.SendMessage("Start", null);
        // LevelCompleted 2 unlocks buttons 1 to 3, one past the completed count; Start also sets
        // FirstLoad to 0 and hides the loading panel.
        Assert.Equal(new[] { true, true, true, false, false, false }, selection.levels.Select(level => level.interactable));
        Assert.Equal(0, PlayerPrefs.GetInt("FirstLoad"));
        Assert.False(selection.loading.activeSelf);

        PlayerPrefs.SetInt("LevelCompleted", 6);
        // Start runs again on the same buttons: LevelCompleted 6 unlocks all six.
        selection.gameObject.SendMessage("Start", null);
        Assert.Equal(new[] { true, true, true, true, true, true }, selection.levels.Select(level => level.interactable));

        PlayerPrefs.SetInt("Rem_ads", 0);
        selection.Level4();
        Assert.Equal(4, PlayerPrefs.GetInt("Level"));
        Assert.True(selection.loading.activeSelf);
        // Level 4 is saved as 4 but loads scene 5, and one interstitial shows while Rem_ads is 0.
        Assert.Contains("scene 5 loaded", console.ToString());
        Assert.Equal(1, Count("interstitial shown"));

        PlayerPrefs.SetInt("Rem_ads", 1);
        selection.Level4();
        Assert.Equal(1, Count("interstitial shown"));
    }

    [Fact]
    public void LevelButtonPlaysTickSavesTheLevelAndLoadsTheGame()
    {
        GameObject menu = new GameObject("Menu");
        menu.AddComponent<AudioSource>();
        mainMenuLevelsManager levelsManager = Build<mainMenuLevelsManager>(menu);
        // Level starts at 0, so the assert shows L9Btn writing 9; this button loads scene 1, not
        // the level-plus-one index used by LevelSelection.
        PlayerPrefs.SetInt("Level", 0);

        levelsManager.L9Btn();

        Assert.Contains("sound played", console.ToString());
        Assert.True(levelsManager.LoadingPanel.activeSelf);
        Assert.Equal(9, PlayerPrefs.GetInt("Level"));
        Assert.Contains("scene 1 loaded", console.ToString());
    }

    [Fact]
    public void CollisionZonesSetAndClearTheirFlagsByTag()
    {
        GameObject over = new GameObject("ColOver") { tag = "ColOver" };
        GameObject signal = new GameObject("ColSignal") { tag = "ColSignal" };
        over.AddComponent<CollDetection>();
        signal.AddComponent<CollDetection>();
        // Both flags start true so that clearing them is visible; starting only the ColOver zone
        // clears both shared static flags.
        CollDetection.colOver = true;
        CollDetection.colSignal = true;

        over.SendMessage("Start", null);
        Assert.False(CollDetection.colOver);
        Assert.False(CollDetection.colSignal);

        // A Player collider changes nothing; only TrEngine sets the flag named by the zone's own
        // tag.
        over.SendMessage("OnTriggerEnter", Tagged("Player"));
        signal.SendMessage("OnTriggerEnter", Tagged("Player"));
        Assert.False(CollDetection.colOver);
        Assert.False(CollDetection.colSignal);

        over.SendMessage("OnTriggerEnter", Tagged("TrEngine"));
        Assert.True(CollDetection.colOver);
        Assert.False(CollDetection.colSignal);
        signal.SendMessage("OnTriggerEnter", Tagged("TrEngine"));
        Assert.True(CollDetection.colSignal);
        // A ColOver-tagged collider entering the signal zone clears colSignal again.
        signal.SendMessage("OnTriggerEnter", Tagged("ColOver"));
        Assert.False(CollDetection.colSignal);
    }

    [Fact]
    public void OpponentSlowsItsTrackOnlyAtTheSignal()
    {
        GameObject signal = new GameObject("ColSignal") { tag = "ColSignal" };
        signal.AddComponent<CollDetection>();
        Track track = new GameObject("Track").AddComponent<Track>();
        GameObject opponent = new GameObject("Opponent");
        opponent.AddComponent<TrackCart>().CurrentTrack = track;
        opponent.AddComponent<oppCarController>();
        GamePlayManager.SpeedValue = 0;
        signal.SendMessage("Start", null);

        // Before the signal is hit, FixedUpdate leaves the speed and both track values at 0.
        opponent.SendMessage("FixedUpdate", null);
        Assert.Equal(0, GamePlayManager.SpeedValue);
        Assert.Equal(0, track.acceleration.targetSpeed);
        Assert.Equal(0, track.acceleration.maxForce);

        signal.SendMessage("OnTriggerEnter", Tagged("TrEngine"));
        // After TrEngine enters the signal zone, FixedUpdate sets SpeedValue and targetSpeed to 20
        // and maxForce to 5 on the cart's track.
        opponent.SendMessage("FixedUpdate", null);
        Assert.Equal(20, GamePlayManager.SpeedValue);
        Assert.Equal(20, track.acceleration.targetSpeed);
        Assert.Equal(5, track.acceleration.maxForce);
    }

    [Fact]
    public void TrackPieceRoutesToTheOtherTrackOnlyOnItsLevel()
    {
        GameObject piece = new GameObject("Piece");
        Track own = piece.AddComponent<Track>();
        twoTracks router = piece.AddComponent<twoTracks>();
        router.LevelLoaded = 1;
        router.track = new GameObject("Next").AddComponent<Track>();
        ((IDictionary)typeof(PlayerPrefs).GetField("values", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Remove("Level");

        // With the Level key removed from PlayerPrefs' private values dictionary, GetInt returns
        // 0, and a router with LevelLoaded 1 links its own track to the other one.
        piece.SendMessage("Start", null);
        Assert.Same(router.track, own.NextTrack);

        own.NextTrack = null;
        PlayerPrefs.SetInt("Level", 2);
        // With Level 2, Start leaves NextTrack null; resetting it just above is what makes this
        // assert show that no link is made.
        piece.SendMessage("Start", null);
        Assert.Null(own.NextTrack);
    }
}
