/*
 * Scene tests for the home screen (level 0) and the prompts, boards and reset reached from it.
 * Most tests build the home scene with a HomeScene helper whose Build is handed to Load and whose
 * fields give the scripts it made. Each LoadHome rebuilds the scene and runs one frame, so after
 * it those fields point at the new scene's objects. The checks read active flags, PlayerPrefs,
 * static fields and what the host records: opened pages, reported achievements, quit requests and
 * console output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HomeMenuTests : SceneTest
{
    /// <summary>
    /// xUnit makes a new instance of the class for every test, so each test starts with its own
    /// helper.
    /// </summary>
    HomeScene home = new HomeScene();

    void LoadHome()
    {
        Load(0, home.Build);
        Host.Frame();
    }

    void Escape()
    {
        // The frame after the release lets the scripts' per-frame checks see the key.
        Host.ReleaseKey("escape");
        Host.Frame();
    }

    /// <summary>
    /// Every opening of the exit panel is expected to show one more ad, so ads is the running
    /// count. Exactly one background is on and the exit animation plays.
    /// </summary>
    void AssertExitPanelShown(int ads)
    {
        Assert.True(home.home.exitMenu.activeSelf);
        Assert.Single(home.backgrounds, b => b.activeSelf);
        Assert.Equal(ads, home.ads.adsShown);
        Assert.True(home.home.exitAnim.isPlaying);
    }

    // The panels open and close; Escape closes sound, then score, then exit, else opens exit.
    [Fact]
    public void PanelsOpenAndEscapeClosesTheTopmostOrOpensExit()
    {
        LoadHome();
        HomeButton b = home.home;
        b.soundMenu();
        b.showScore();
        Assert.True(b.soundObj.activeSelf && b.scoreobj.activeSelf && PauseMenu.isOptionMenu);
        // Escape closes the topmost panel: sound first, which also clears PauseMenu.isOptionMenu,
        // then score.
        Escape();
        Assert.False(b.soundObj.activeSelf || PauseMenu.isOptionMenu);
        Assert.True(b.scoreobj.activeSelf);
        Escape();
        Assert.False(b.scoreobj.activeSelf);
        Assert.False(b.exitMenu.activeSelf);

        // With nothing open, Escape opens the exit panel with the first ad; another Escape closes
        // it.
        Escape();
        AssertExitPanelShown(1);
        Escape();
        Assert.False(b.exitMenu.activeSelf);

        b.showScore();
        // scoreMenu closes the score panel that showScore opened.
        b.scoreMenu();
        Assert.False(b.scoreobj.activeSelf);
        b.ExitMenu();
        AssertExitPanelShown(2);
        b.cancelMenu();
        Assert.False(b.exitMenu.activeSelf);

        b.showCashMenu();
        Assert.True(b.cashObj.activeSelf);
        Assert.True(CashManager.isCashMenu);

        // quietgame only asks the host to quit. The ad service is kept in a local before loading
        // level 1, which is expected to show a third ad.
        b.quietgame();
        Assert.True(Host.QuitRequested);
        UnityAdsExample ads = home.ads;
        b.LoadLevel(1);
        Assert.Equal(3, ads.adsShown);
        Assert.Equal(1, Application.loadedLevel);
    }

    // The steering choice is restored on waking, swapped and saved, and handed to the car.
    [Fact]
    public void SteeringChoiceIsRestoredSwappedSavedAndReachesTheLevel()
    {
        // A saved 1 is expected to wake the home screen with tilt on and touch off.
        PlayerPrefs.SetInt("Input1", 1);
        LoadHome();
        HomeButton b = home.home;
        Assert.Equal(new[] { "TiltOn", "TouchOff" }, new[] { b.accelObj.sprite.name, b.TouchObj.sprite.name });

        // Swapping flips the pref 1 to 0 and the two sprites with it.
        b.changeInputControl();
        Assert.Equal(0, PlayerPrefs.GetInt("Input1"));
        Assert.Equal(new[] { "TiltOff", "TouchOn" }, new[] { b.accelObj.sprite.name, b.TouchObj.sprite.name });

        // The shared setting is forced true first, so a false after the level loads proves the
        // level read the saved 0.
        RCC_Settings.Instance.useAccelerometerForSteering = true;
        Load(3, new LevelScene().Build);
        Host.Frame();
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);

        LoadHome();
        Assert.Equal("TiltOff", home.home.accelObj.sprite.name);
        home.home.changeInputControl();
        Assert.Equal(1, PlayerPrefs.GetInt("Input1"));
        Assert.Equal("TiltOn", home.home.accelObj.sprite.name);
        Load(3, new LevelScene().Build);
        Host.Frame();
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
    }

    // The music buttons stop and play the music, which lasts across scenes until the level.
    [Fact]
    public void MusicTurnsOffAndOnAndIsKeptUntilTheLevel()
    {
        LoadHome();
        AudioSource music = home.music.GetComponent<AudioSource>();
        Assert.True(music.isPlaying);

        // gameSoundON stops the music and shows gameOFF; gameSoundOFF plays it again. A frame
        // follows each one.
        home.sound.gameSoundON();
        Host.Frame();
        Assert.False(music.isPlaying);
        Assert.True(home.sound.gameOFF.activeSelf);
        Assert.False(home.sound.gameON.activeSelf);

        home.sound.gameSoundOFF();
        Host.Frame();
        Assert.True(music.isPlaying);
        Assert.True(home.sound.gameON.activeSelf);

        for (int level = 1; level <= 2; level++)
        {
            Application.LoadLevel(level);
            Host.Frame();
            // The first check is Unity's test for a destroyed object: the same music source must
            // survive levels 1 and 2 and be gone after level 3.
            Assert.True(music && music.isPlaying);
        }
        Application.LoadLevel(3);
        Host.Frame();
        Assert.False(music);
    }

    // The menus greet the guest until the player has signed in, then show the player's name.
    [Fact]
    public void MenusShowGuestThenTheSignedInName()
    {
        Text bikeName = null, levelName = null;
        Host.AddScene(1, null, () =>
        {
            BikeSelManager bikes = Add<BikeSelManager>("BikeSelManager");
            bikeName = bikes.loginname = Add<Text>("Name");
        });
        Host.AddScene(2, null, () =>
        {
            LevelMenu menu = Add<LevelMenu>("LevelMenu");
            menu.levelmenu = new[] { Obj("Page0") };
            levelName = menu.loginname = Add<Text>("Name");
        });
        Application.LoadLevel(1);
        Host.Frame();
        // Before any sign-in, the bike menu greets the guest.
        Assert.Equal("Welcome Guest", bikeName.text);

        LoadHome();
        // Loading home signs the player in, so the menus after it show that non-empty name.
        string player = Social.localUser.userName;
        Assert.NotEqual("", player);
        Assert.Equal(player, home.home.userTxt.text);

        Application.LoadLevel(1);
        Host.Frame();
        Assert.Equal(player, bikeName.text);
        Application.LoadLevel(2);
        Host.Frame();
        Assert.Equal(player, levelName.text);
    }

    // Privacy, more apps and the two promotions open their pages; one link keeper survives.
    [Fact]
    public void LinksOpenTheirPagesAndThePromotionLinkIsKept()
    {
        LoadHome();
        HomeButton b = home.home;
        b.showPrivacyMenu();
        b.ExitMenu();
        b.MoreApp();
        // Opening more apps closes the exit panel that ExitMenu opened.
        Assert.False(b.exitMenu.activeSelf);
        b.GameAds1();
        b.GameAds2();
        Assert.Equal(new[] { "http://studio.example/privacy-policy.html",
            "https://play.google.com/store/apps/developer?id=Sample+Studio",
            "https://play.google.com/store/apps/details?id=com.samplestudio.game1",
            "https://play.google.com/store/apps/details?id=com.samplestudio.game2" }, Host.OpenedUrls);
        // The four fixed pages are opened in call order, and none of them counts a promotion
        // click.
        Assert.Equal(0, home.exitAds.clicks);

        Sprite_Saver first = home.saver;
        first.s1Link = "https://promo.example/one";
        LoadHome();
        // The second home scene's saver is gone while the first survives as _Instance, keeping its
        // s1Link. GameAds1 then opens that link and counts one click.
        Assert.False(home.saver);
        Assert.True(first);
        Assert.Same(first, Sprite_Saver._Instance);
        home.home.GameAds1();
        Assert.Equal("https://promo.example/one", Host.OpenedUrls.Last());
        Assert.Equal(1, home.exitAds.clicks);
    }

    // The splash shows on the first visit only and closes after ten seconds or on a button.
    [Fact]
    public void SplashShowsOnceAndClosesAfterTenSeconds()
    {
        LoadHome();
        Assert.True(home.splash.splashScreen.activeSelf);
        // The splash stays at 9.5 seconds and closes at 10, saving Splashads as 1; the next load
        // keeps it closed.
        Host.Run(9.5f);
        Assert.True(home.splash.splashScreen.activeSelf);
        Host.Run(0.5f);
        Assert.False(home.splash.splashScreen.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Splashads"));
        LoadHome();
        Assert.False(home.splash.splashScreen.activeSelf);

        foreach (Action<StartPromp> button in new Action<StartPromp>[] { s => s.Nothanks(), s => s.Yes_sure() })
        {
            // Clearing the static startup flag is enough for the splash to show again, even with
            // Splashads saved. Either button then keeps it closed on the next load.
            StartPromp.startup = false;
            LoadHome();
            Assert.True(home.splash.splashScreen.activeSelf);
            button(home.splash);
            LoadHome();
            Assert.False(home.splash.splashScreen.activeSelf);
        }
    }

    // The score board shows "not played yet", then the saved ranks with the gaps left blank.
    [Fact]
    public void ScoreBoardShowsNotPlayedThenTheSavedRanks()
    {
        LoadHome();
        BestScoreSR s = home.scores;
        Assert.True(s.scoretext6.enabled);
        // With no scores saved, the sixth text carries the message and the five ranks stay blank.
        Assert.Equal(" NOT PLAY YET!", s.scoretext6.text);
        Assert.All(new[] { s.scoretext1, s.scoretext2, s.scoretext3, s.scoretext4, s.scoretext5 }, t => Assert.Equal("", t.text));

        PlayerPrefs.SetFloat("BScore", 500f);
        PlayerPrefs.SetFloat("BScore1", 300f);
        PlayerPrefs.SetFloat("BScore3", 100f);
        // BScore is rank 1 and BScoreN is rank N + 1, so BScore3 = 100 gives "4.    100". The
        // unsaved BScore2 and BScore4 leave ranks 3 and 5 blank.
        LoadHome();
        s = home.scores;
        Assert.False(s.scoretext6.enabled);
        Assert.Equal(new[] { "1.    500", "2.    300", "", "4.    100", "" },
            new[] { s.scoretext1, s.scoretext2, s.scoretext3, s.scoretext4, s.scoretext5 }.Select(t => t.text));
    }

    // A new player gets 200 coins, saved; a saved total is shown as it is.
    [Fact]
    public void CoinsStartAt200AndShowTheSavedTotal()
    {
        LoadHome();
        // With no coins saved, 200 is shown and written back; a saved 750 is shown and kept as it
        // is.
        Assert.Equal("200", home.coins.cashtext.text);
        Assert.Equal(200, PlayerPrefs.GetInt("Tcoins"));

        PlayerPrefs.SetInt("Tcoins", 750);
        LoadHome();
        Assert.Equal("750", home.coins.cashtext.text);
        Assert.Equal(750, PlayerPrefs.GetInt("Tcoins"));
    }

    // Each button unlocks its achievement; the board signs in first, then opens the screen.
    [Fact]
    public void AchievementsAreUnlockedAndTheBoardSignsInThenOpens()
    {
        ShowBoard board = null;
        Load(0, () =>
        {
            board = Add<ShowBoard>("ShowBoard");
            board.userTxt = Add<Text>("UserName");
        });
        Host.Frame();
        // Calls ShowAchive1 to ShowAchive10 by name. Each is expected to report ACHIEVEMENT_ID_N
        // at 100, in that order.
        for (int i = 1; i <= 10; i++) typeof(ShowBoard).GetMethod("ShowAchive" + i).Invoke(board, null);
        Assert.Equal(Enumerable.Range(1, 10).Select(i => ("ACHIEVEMENT_ID_" + i, 100.0)), Host.Achievements);

        // The achievement list is written through Debug.Log, so the console is swapped for a
        // StringWriter and restored in finally, even when an assert fails.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            // The first call only signs in, filling the text and the "name" pref. The second,
            // already signed in, prints the achievement list.
            board.showMyAchievement();
            Assert.True(Social.localUser.authenticated);
            Assert.Equal(Social.localUser.userName, board.userTxt.text);
            Assert.Equal(Social.localUser.userName, PlayerPrefs.GetString("name"));
            Assert.DoesNotContain("Achievements:", output.ToString());
            board.showMyAchievement();
            Assert.Contains("Achievements: ACHIEVEMENT_ID_1 100%", output.ToString());
        }
        finally { Console.SetOut(console); }
    }

    // Escape and the back button toggle the exit prompt; cancel, quit and named loads work.
    [Fact]
    public void ExitPromptTogglesAndItsButtonsWork()
    {
        homebuttonscripts prompt = null;
        ExitMenu pause = null;
        // Level 1 is registered under the name "Vehicle", so the named load below has a target.
        Host.AddScene(1, "Vehicle", () => { });
        Load(2, () =>
        {
            prompt = Add<homebuttonscripts>("Buttons");
            prompt.exitAlert = Obj("ExitAlert", false);
            pause = Add<ExitMenu>("ExitMenu");
            pause.pauseAlert = Obj("PauseAlert", false);
        });
        Host.Frame();
        // One Escape opens both the exit alert, setting isHomepage, and the pause alert. A second
        // closes both and puts time back to 1 from the forced 0.
        Escape();
        Assert.True(prompt.exitAlert.activeSelf && homebuttonscripts.isHomepage);
        Assert.True(pause.pauseAlert.activeSelf);
        Time.timeScale = 0f;
        Escape();
        Assert.False(prompt.exitAlert.activeSelf || homebuttonscripts.isHomepage);
        Assert.False(pause.pauseAlert.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        // BackButton toggles the alert; CancelMenu closes it and clears isHomepage.
        prompt.BackButton();
        Assert.True(prompt.exitAlert.activeSelf);
        prompt.BackButton();
        Assert.False(prompt.exitAlert.activeSelf);
        prompt.BackButton();
        prompt.CancelMenu();
        Assert.False(prompt.exitAlert.activeSelf || homebuttonscripts.isHomepage);

        prompt.ExitMenuLoad();
        Assert.True(Host.QuitRequested);
        Time.timeScale = 0f;
        // Loading by name lands on level 1 and unfreezes time.
        prompt.LoadLevel("Vehicle");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1f, Time.timeScale);
    }

    // The reset wipes the saved progress and locks levels 2 to 8 of the first world.
    [Fact]
    public void ProgressResetWipesPrefsAndLocksLevels()
    {
        PlayerPrefs.SetInt("Tcoins", 900);
        PlayerPrefs.SetInt("level1:3", 1);
        // The reset is expected to delete every saved key, then write levels 2 to 8 of the first
        // world as 0. Enumerable.Range(2, 7) is 2 to 8, so level1:3 drops from 1 to 0, and
        // level1:1 is not written.
        Load(0, () => Add<LockLevel>("LockLevel"));
        Host.Frame();
        Assert.False(PlayerPrefs.HasKey("Tcoins"));
        Assert.False(PlayerPrefs.HasKey("level1:1"));
        Assert.All(Enumerable.Range(2, 7), i =>
        {
            Assert.True(PlayerPrefs.HasKey("level1:" + i));
            Assert.Equal(0, PlayerPrefs.GetInt("level1:" + i));
        });
    }
}
