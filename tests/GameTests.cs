using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the game from the splash screen, in the scenes that example/ builds, with the
/// commands a player would type, and checks what the player sees or what is kept.
/// </summary>
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test starts with its own empty buffer.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // Output is redirected before Host.Start so that lines printed during the first frame are
        // captured too.
        Console.SetOut(output);
        // The game's print goes to standard error, so discarding it leaves only ad, sound, OpenURL
        // and Quit lines in the buffer.
        Console.SetError(TextWriter.Null);
        // Host.Start calls Engine.Reset, which clears PlayerPrefs, the objects, the coroutines and
        // the time scale. Tests that loop call it again to start each pass clean.
        Host.Start();
    }

    /// <summary>
    /// Each command runs at least one frame. A click that loads a level takes effect at the end of
    /// its frame, so the next command already lands in the new scene.
    /// </summary>
    static void Play(params string[] commands)
    {
        foreach (string command in commands)
            Host.Do(command);
    }

    static void ToLevel(string map, string ok, string level)
    {
        // The wait of 5 seconds passes the splash. The final wait of 6 seconds covers the level
        // button's load delay, which test 9 pins down.
        Play("wait 5", "click play", "click " + map, "click " + ok, "click " + level, "wait 6");
    }

    /// <summary>Takes out every enemy, then lets the clear screen come up.</summary>
    static void ClearLevel()
    {
        // Each kill disables the first active Enemy object in one frame. The host puts three
        // enemies in each group, so a shown group takes three kills.
        while (GameObject.FindGameObjectWithTag("Enemy") != null)
            Play("kill");
        // A wait of 0.1 seconds rounds to three frames, which gives the game's Update a chance to
        // notice that the scene is empty.
        Play("wait 0.1");
    }

    /// <summary>The lines printed since the last call.</summary>
    string[] Said()
    {
        // RemoveEmptyEntries drops the empty piece after the final newline.
        string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        // Clearing the builder means the next call sees only lines printed after this one.
        output.GetStringBuilder().Clear();
        return lines;
    }

    string[] Ads() { return Said().Where(line => line.StartsWith("ad ")).ToArray(); }

    static string Scene { get { return Application.loadedLevelName; } }

    /// <summary>
    /// An object that is missing, inactive, or under an inactive parent all read as false.
    /// </summary>
    static bool Shown(string name) { return GameObject.Find(name) != null; }

    /// <summary>
    /// This throws if the object isn't active or lacks a component of type T.
    /// </summary>
    static bool On<T>(string name) where T : Behaviour { return GameObject.Find(name).GetComponent<T>().enabled; }

    // 1. Splash
    [Fact]
    public void SplashMovesOnToTheMainMenuAtFiveSeconds()
    {
        // 4.9 seconds is 147 frames and 0.1 seconds is 3 more, so the scene change must fall
        // within those last three frames.
        Play("wait 4.9");
        Assert.Equal("Loading", Scene);
        Play("wait 0.1");
        Assert.Equal("Startmenu", Scene);
    }

    // 2. Main menu banners
    [Fact]
    public void MainMenuShowsTheSmallTopBannersAndHidesTheLargeBottomOnes()
    {
        Play("wait 5");
        // Ads returns every ad line since the start, so the splash asks for none and the menu asks
        // for these four in this order.
        Assert.Equal(new[] { "ad HideAdmobLargeBannerAtBottomLeft", "ad HideAdmobLargeBannerAtBottomRight",
            "ad ShowAdmobSmallBannerTopLeft", "ad ShowAdmobSmallBannerTopRight" }, Ads());
    }

    // 3. Exit
    [Fact]
    public void EscapeAndExitShowTheExitPanelNoGoesBackYesQuits()
    {
        Play("wait 5");
        Said();
        // Both ways of opening the panel are checked, and each is closed with "no" before the
        // next.
        foreach (string exit in new[] { "key Escape", "click exited" })
        {
            Play(exit);
            Assert.True(Shown("exitPanel"));
            Assert.False(Shown("buttons"));
            Assert.Contains("ad ShowLevelPauseCompleteQuitAds Quit", Said());
            Play("click no");
            Assert.False(Shown("exitPanel"));
            Assert.True(Shown("buttons"));
        }
        // Escape held for three frames asks once.
        Said();
        // Adding the key directly keeps Escape held for all three frames. GetKeyDown is true only
        // in the first of them, because after that Engine.held contains it.
        Engine.keys.Add(KeyCode.Escape);
        Play("wait 0.1");
        Engine.keys.Clear();
        string[] said = Said();
        Assert.Single(said, "sound Click");
        Assert.Single(said, "ad ShowLevelPauseCompleteQuitAds Quit");
        Play("click yes");
        Assert.True(Engine.quitting);
    }

    // 4. Settings panel
    [Fact]
    public void SettingsPanelTogglesAndHidesTheButtonsWhileOpen()
    {
        Play("wait 5", "click setting");
        Assert.True(Shown("settingPanel"));
        Assert.False(Shown("buttons"));
        Play("click setting");
        Assert.False(Shown("settingPanel"));
        Assert.True(Shown("buttons"));
    }

    // 5. Music and sound
    [Fact]
    public void MusicAndSoundOffAreKeptAndAppliedInEveryScene()
    {
        Play("wait 5", "click music", "click sound");
        Said();
        // The first click on each stores 1, which means off. The second click, further down,
        // stores 2, which means on.
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.True(Shown("musicOFFImg") && Shown("soundOFFImg"));
        Assert.False(Shown("musicOnImg") || Shown("soundOnImg"));
        // The checks run in the menu, the map picker, the level picker and then the level. The
        // empty array makes the last pass check the level without moving on.
        foreach (string[] commands in new[] { new[] { "click play", "wait 0.1" },
            new[] { "click desert", "click desertOk", "wait 0.1" }, new[] { "click lv1", "wait 6" }, new string[0] })
        {
            Assert.False(On<AudioSource>("musicPause"));
            Assert.False(On<AudioSource>("Click"));
            Play(commands);
        }
        // A disabled AudioSource prints no sound line, so none may appear anywhere on this route.
        Assert.DoesNotContain("sound Click", Said());

        Play("click home", "wait 5", "click music", "click sound");
        Assert.Equal(2, PlayerPrefs.GetInt("music"));
        Assert.True(On<AudioSource>("musicPause") && On<AudioSource>("Click"));
        Assert.True(Shown("musicOnImg") && Shown("soundOnImg"));
        Assert.False(Shown("musicOFFImg") || Shown("soundOFFImg"));
    }

    [Fact]
    public void UnsetMusicAndSoundLeaveTheSceneAsItIs()
    {
        Play("wait 5");
        Assert.True(Shown("musicOnImg") && Shown("soundOnImg"));
        Assert.False(Shown("musicOFFImg") || Shown("soundOFFImg"));
        // Neither key was ever set, so both read as 0, and this value must leave both sources
        // enabled.
        ToLevel("desert", "desertOk", "lv1");
        Assert.True(On<AudioSource>("musicPause") && On<AudioSource>("Click"));
    }

    // 6. Play, map selection, store
    [Fact]
    public void MapSelectionOpensTheMapPickerStoreButtonsLoadTheStoreLinksOpenUrls()
    {
        Play("wait 5", "click more", "click rate", "click gamelink2", "click mapSelection");
        Assert.Equal("Scenes", Scene);
        Play("click gamelink1", "click store");
        Assert.Equal("Store", Scene);
        // Four lines are expected from the link clicks in the menu and the map picker.
        Assert.Equal(4, Said().Count(line => line.StartsWith("OpenURL https://")));
        // This restarts the run to check that the store button in the main menu also loads the
        // Store scene.
        Host.Start();
        Play("wait 5", "click store");
        Assert.Equal("Store", Scene);
    }

    // 7. Map picker
    [Fact]
    public void EachMapShowsItsConfirmPanelAndOkLoadsItsLevelPicker()
    {
        // The panel and button names are used as the scenes have them.
        foreach (var (map, panel, ok, picker) in new[] { ("desert", "desertPanel", "desertOk", "lvlselection"),
            ("city", "cityPanel", "citytOk", "lvlselection 1"), ("oasis", "hotalPanel", "hotalOk", "lvlselection 2") })
        {
            Host.Start();
            Play("wait 5", "click play", "click " + map);
            Assert.True(Shown(panel));
            Assert.False(Shown("buttons") || Shown("otherbuttons"));
            Play("click " + ok);
            Assert.Equal(picker, Scene);
        }
    }

    [Fact]
    public void Back2ReloadsTheMapPickerAndBackReturnsToTheMenu()
    {
        Play("wait 5", "click play", "click desert");
        Said();
        Play("click back2", "wait 0.1");
        Assert.Equal("Scenes", Scene);
        Assert.False(Shown("desertPanel"));
        Assert.True(Shown("buttons") && Shown("otherbuttons"));
        Assert.Contains("ad BackPress1", Said());
        Play("click back");
        Assert.Equal("Startmenu", Scene);
        Assert.Contains("ad BackPress", Said());
    }

    // 8. Level pickers
    [Fact]
    public void AFinishedLevelHidesTheNextLevelsLockOnEachMap()
    {
        // The lock objects are named by level number. A picker built from 12 names its locks 12 to
        // 20, so finishing lv11 must hide lock 12 and leave 13 shown.
        foreach (var (map, ok, level, nextLock, lockAfter) in new[] { ("desert", "desertOk", "lv1", "2", "3"),
            ("city", "citytOk", "lv11", "12", "13"), ("oasis", "hotalOk", "lv21", "22", "23") })
        {
            Host.Start();
            ToLevel(map, ok, level);
            ClearLevel();
            // The next button leads to the map picker, as test 15 shows, so the map and its OK
            // button are clicked again to reach the level picker.
            Play("click next", "click " + map, "click " + ok, "wait 0.1");
            Assert.False(Shown(nextLock));
            Assert.True(Shown(lockAfter));
        }
    }

    // 9. Level start
    [Fact]
    public void ALevelButtonShowsLoadingAsksForTheInterstitialAtOneSecondAndLoadsAtSix()
    {
        Play("wait 5", "click play", "click desert", "click desertOk");
        Said();
        Play("click lv3");
        Assert.True(Shown("loading"));
        Assert.Equal(new[] { "ad HideAdmobSmallBannerAtTopLeft", "ad HideAdmobSmallBannerAtTopRight",
            "ad ShowAdmobLargeBannerAtBottomLeft", "ad ShowAdmobLargeBannerAtBottomRight" }, Ads());
        // 0.9 seconds is 27 frames and 0.1 seconds is 3 more, so the interstitial is asked for
        // exactly at the thirtieth frame.
        Play("wait 0.9");
        Assert.Empty(Ads());
        Play("wait 0.1");
        Assert.Equal(new[] { "ad ShowFacebookInterstitial" }, Ads());
        // The next 147 frames stay in the picker, and the 3 after them load the level, which puts
        // the load at six seconds.
        Play("wait 4.9");
        Assert.Equal("lvlselection", Scene);
        Play("wait 0.1");
        Assert.Equal("lv-1", Scene);
        // Every desert level button loads lv-1, and LevelNo records which one was pressed.
        Assert.Equal(3, LevelSelection.LevelNo);
    }

    [Fact]
    public void BackAndEscapeReturnFromALevelPickerToTheMapPickerWithTheBackAd()
    {
        Play("wait 5", "click play", "click desert", "click desertOk");
        Said();
        Play("click back");
        Assert.Equal("Scenes", Scene);
        Assert.Contains("ad BackPress", Said());
        Play("click city", "click citytOk", "key Escape");
        Assert.Equal("Scenes", Scene);
        Assert.Contains("ad BackPress1", Said());
    }

    // 10. Level set-up
    [Fact]
    public void EachMapsStagePlacesThePlayerAndShowsItsEnemyGroupAndCounter()
    {
        // The level scene picks its group by the level's place on its map. lv18 shows group lv8
        // and lv29 shows group lv9, while total is a fixed count for each map.
        foreach (var (map, ok, level, scene, group, position, turn, total) in new[] {
            ("desert", "desertOk", "lv10", "lv-1", "lv10", new Vector3(-85.01f, -14.7f, 92.22f), 167.23f, 11),
            ("city", "citytOk", "lv18", "lv-2", "lv8", new Vector3(-38.03f, -18.778f, 19.79f), -25.18f, 9),
            ("oasis", "hotalOk", "lv29", "lv-3", "lv9", new Vector3(27.4f, 5.51f, 149.5f), 0f, 11) })
        {
            Host.Start();
            ToLevel(map, ok, level);
            Assert.Equal(scene, Scene);
            Transform player = GameObject.FindGameObjectWithTag("Player").transform;
            Assert.Equal(position, player.position);
            Assert.Equal(turn, player.rotation.eulerAngles.y);
            // Exactly one of the ten groups may be active.
            Assert.Equal(new[] { group }, Enumerable.Range(1, 10).Select(n => "lv" + n).Where(Shown));
            // The counter reads the number of active enemies, two spaces, a slash, a space and
            // then the total, for example "3  / 11".
            Assert.Equal(GameObject.FindGameObjectsWithTag("Enemy").Length + "  / " + total,
                GameObject.Find("remaining_enemy").GetComponent<Text>().text);
        }
    }

    // 11. Bought weapons
    [Fact]
    public void BoughtGunsGiveTheirWeaponsAndUnpaidOnesDoNot()
    {
        PlayerPrefs.SetInt("gun2", 1);
        PlayerPrefs.SetInt("gun4", 1);
        PlayerPrefs.SetInt("gun6", 1);
        ToLevel("desert", "desertOk", "lv1");
        // Weapons lists its flags in the order gun2 to gun6, so setting gun2, gun4 and gun6 gives
        // ak47, sniper and m4.
        Assert.Equal(new[] { true, false, true, false, true }, Weapons());
    }

    [Fact]
    public void AGunFlagOtherThanOneGivesNoWeapon()
    {
        // A value of 2 counts as not bought. In test 11 the value 1 does give the weapon.
        for (int gun = 2; gun <= 6; gun++)
            PlayerPrefs.SetInt("gun" + gun, 2);
        ToLevel("desert", "desertOk", "lv1");
        Assert.DoesNotContain(true, Weapons());
    }

    /// <summary>haveWeapon of the weapons that gun2 to gun6 buy, in that order.</summary>
    static bool[] Weapons()
    {
        // This order follows the gun numbers, not the order in which the host wires the weapons.
        return new[] { "ak47", "shotgun", "sniper", "m5", "m4" }
            .Select(name => GameObject.Find(name).GetComponent<WeaponBehavior>().haveWeapon).ToArray();
    }

    // 12. Clear
    [Fact]
    public void TheLastEnemyGoneShowsTheClearScreenAndAdds200()
    {
        ToLevel("desert", "desertOk", "lv1");
        Said();
        ClearLevel();
        Assert.True(Shown("cleared"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("lv1"));
        Assert.Equal(200, PlayerPrefs.GetInt("TotalScore"));
        Assert.Contains("ad ShowLevelPauseCompleteQuitAds levelcomplete", Said());
        Play("click restart", "wait 0.1");
        ClearLevel();
        // Restart replays the same level, and a second clear adds another 200 to make 400.
        Assert.Equal(400, PlayerPrefs.GetInt("TotalScore"));
    }

    [Fact]
    public void ADeadPlayersEmptySceneIsNoClear()
    {
        ToLevel("desert", "desertOk", "lv1");
        // die sets the health bar to 0 and the failed flag, just before the enemies are cleared.
        Play("die");
        ClearLevel();
        Assert.False(Shown("cleared"));
        Assert.Equal(0, PlayerPrefs.GetInt("lv1"));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalScore"));
    }

    // 13. Fail
    [Fact]
    public void ThePlayersDeathShowsTheFailScreen()
    {
        ToLevel("desert", "desertOk", "lv1");
        Said();
        Play("die");
        Assert.True(Shown("failed"));
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Shown("G11") || On<RadarSystem>("rs"));
        Assert.Contains("ad ShowLevelPauseCompleteQuitAds levelFailed", Said());
    }

    // 14. Pause
    [Fact]
    public void PauseKeepsTimeStoppedUntilResume()
    {
        ToLevel("desert", "desertOk", "lv1");
        Said();
        // While the time scale is 0 the engine clock doesn't move, so these 30 frames show that
        // the pause holds.
        Play("click pausebtn", "wait 1");
        Assert.True(Shown("paused"));
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Shown("G33") || On<RadarSystem>("rs"));
        Assert.Contains("ad ShowLevelPauseCompleteQuitAds Pause", Said());
        Play("click resume", "wait 0.1");
        Assert.False(Shown("paused"));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Shown("G33") && On<RadarSystem>("rs"));
    }

    // 15. Restart, next, scene, home
    [Fact]
    public void RestartReplaysTheLevelNextAndSceneGoToTheMapPickerHomeToTheSplash()
    {
        ToLevel("desert", "desertOk", "lv2");
        // Restarting from the pause screen must also restore the time scale and show the same
        // group, lv2.
        Play("click pausebtn", "click restart", "wait 0.1");
        Assert.Equal("lv-1", Scene);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Shown("lv2"));
        Assert.False(Shown("paused"));
        foreach (string leave in new[] { "click next", "click scene" })
        {
            Play(leave);
            Assert.Equal("Scenes", Scene);
            // Leaving a level resets the chosen level number to 0.
            Assert.Equal(0, LevelSelection.LevelNo);
            Play("click desert", "click desertOk", "click lv2", "wait 6");
        }
        Said();
        Play("click home");
        // Build index 0 is the Loading splash.
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(new[] { "ad HideAdmobSmallBannerAtTopLeft", "ad HideAdmobSmallBannerAtTopRight" }, Ads());
    }
}
