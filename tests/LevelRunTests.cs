/*
 * Plays whole stages built by LevelScene.Play and checks LevelManager's set-up, the HUD, the
 * finish and target triggers, crash blasts and the results panel. Each test plays a stage,
 * advances time with Host.Frame or Host.Run, fires triggers and collisions through SendMessage,
 * and reads back PlayerPrefs, active flags, positions and texts. PlayerPrefs keys such as
 * "Tcoins", "LevNo", "Lev1", "Lev2" and "BScore" carry results from one stage to the next within a
 * test, so the expected coin totals build on earlier plays.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelRunTests : SceneTest
{
    /// <summary>
    /// Play does not advance a frame, so a test can check state before the first frame, such as the
    /// paused listener.
    /// </summary>
    static LevelScene Play(int bike, int stage, Action<LevelScene> more = null) { return LevelScene.Play(bike, stage, more); }

    /// <summary>
    /// Builds a Ground, Arm and Rock chain so the tagged collider has a grandparent; the blast is
    /// expected at that grandparent's position.
    /// </summary>
    static Collider Tagged(string tag)
    {
        Collider hit = Add<Collider>("Rock", true, Obj("Arm", true, Obj("Ground")));
        hit.gameObject.tag = tag;
        return hit;
    }

    // The chosen bike with its handling and NOS button, the stage's track, markers,
    // crowd, blowers and fire, the saved steering and, once signed in, the achievements.
    [Fact]
    public void SetUpSpawnsChosenBikeAndLaysOutTheStage()
    {
        // An "Input1" of 1 is expected to select tilt steering (TiltOn, TouchOff, accelerometer
        // on); 0 selects touch.
        PlayerPrefs.SetInt("Input1", 1);
        PlayerPrefs.SetInt("Tcoins", 1000);
        // Bike index 3 spawns Car4 with Drift handling and a NOS button; stage 7 turns on only
        // TrackPos[7] and puts the car at PlayerPos[7].
        LevelScene level = Play(3, 7);
        Assert.True(AudioListener.pause);
        Host.Frame();
        LevelManager lm = level.level;
        Assert.Equal("Car4(Clone)", level.Car.name);
        Assert.Equal(RCC_Settings.BehaviorType.Drift, RCC_Settings.Instance.behaviorType);
        Assert.True(lm.NosObj.activeSelf);
        Assert.Equal(new[] { 7 }, Enumerable.Range(0, 30).Where(i => lm.TrackPos[i].activeSelf));
        Assert.Equal(lm.PlayerPos[7].position, level.Car.transform.position);
        Assert.Equal(lm.targetPos[7].position, lm.TargetObj.position);
        Assert.Equal(lm.DestPos[7].position, lm.DestObj.position);
        Assert.Equal(lm.FinishPos[7].position, lm.FinishObj.position);
        // The test expects the crowd, blowers and ring fire at fixed children of their position
        // holders for stage 7. For stage 3 it expects plain fire instead.
        Assert.Equal(lm.audiePos1.GetChild(2).position, lm.audieList1.position);
        Assert.Equal(lm.audiePos2.GetChild(2).position, lm.audieList2.position);
        Assert.Equal(lm.waterFxPos[1].GetChild(0).position, lm.WaterObj[0].position);
        Assert.Equal(lm.waterFxPos[1].GetChild(1).position, lm.WaterObj[1].position);
        Assert.True(lm.WaterObj[0].gameObject.activeSelf && lm.WaterObj[1].gameObject.activeSelf);
        Assert.Equal(lm.RingFirePos.GetChild(1).position, lm.RingFireObj.position);
        Assert.True(lm.RingFireObj.gameObject.activeSelf);
        Assert.False(lm.FireObj.gameObject.activeSelf);
        Assert.Equal("TiltOn", lm.accelObj.sprite.name);
        Assert.Equal("TouchOff", lm.TouchObj.sprite.name);
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.False(lm.LoadingPage.activeSelf);
        Assert.False(AudioListener.pause);
        // No achievements are reported before sign-in; after Authenticate, the next stage reports
        // two.
        Assert.Empty(Host.Achievements);

        Social.localUser.Authenticate(ok => { });
        PlayerPrefs.SetInt("Input1", 0);
        level = Play(0, 3);
        Host.Frame();
        lm = level.level;
        Assert.Equal("Car1(Clone)", level.Car.name);
        Assert.Equal(RCC_Settings.BehaviorType.Custom, RCC_Settings.Instance.behaviorType);
        Assert.False(lm.NosObj.activeSelf);
        Assert.Equal(new[] { 3 }, Enumerable.Range(0, 30).Where(i => lm.TrackPos[i].activeSelf));
        Assert.Equal(lm.PlayerPos[3].position, level.Car.transform.position);
        Assert.Equal(lm.audiePos1.GetChild(3).position, lm.audieList1.position);
        Assert.Equal(lm.FirePos.GetChild(0).position, lm.FireObj.position);
        Assert.True(lm.FireObj.gameObject.activeSelf);
        Assert.False(lm.RingFireObj.gameObject.activeSelf || lm.WaterObj[0].gameObject.activeSelf);
        Assert.Equal("TiltOff", lm.accelObj.sprite.name);
        Assert.Equal("TouchOn", lm.TouchObj.sprite.name);
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.Equal(new[] { "ACHIEVEMENT_ID_1", "ACHIEVEMENT_ID_2" }, Host.Achievements.Select(a => a.id));
    }

    // Speed, a rising score and the distance show, the best score is kept and raised;
    // after a blast the HUD hides and the menu shows the score.
    [Fact]
    public void HudShowsSpeedScoreDistanceAndFinalScore()
    {
        PlayerPrefs.SetFloat("BScore", 30f);
        LevelScene level = Play(1, 0);
        GameObject car = level.Car;
        // A velocity of 10 along z is expected to read as 36, matching 10 × 3.6.
        car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
        Host.Frame(0.25f);
        for (int i = 0; i < 4; i++)
        {
            car.transform.position = car.transform.position + new Vector3(0, 0, 2);
            Host.Frame(0.25f);
            if (i == 1)
            {
                Assert.Equal("18", level.hud.Score.text);
                // Midway through, the score of 18 is still below the saved best of 30, so "BScore"
                // is left alone; it rises to 36 once the score passes it.
                Assert.Equal(30f, PlayerPrefs.GetFloat("BScore"));
            }
        }
        Assert.Equal("36  KM", level.level.spedometer.text);
        Assert.Equal("36", level.hud.speedtext.text);
        Assert.Equal("36", level.hud.Score.text);
        // Four moves of 2 units each give a distance of 8.
        Assert.Equal("8", level.hud.Distance.text);
        Assert.Equal(36f, PlayerPrefs.GetFloat("BScore"));

        // The collision names the car's own collider, which sets off the blast; half a second
        // later the HUD texts are disabled and the menu shows the final score.
        level.blast.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = level.CarCollider().gameObject });
        Host.Run(0.5f, 0.25f);
        Assert.False(level.hud.speedtext.enabled || level.hud.Score.enabled || level.hud.Distance.enabled);
        Assert.Equal("SCORE", level.hud.scoremenuname.text);
        Assert.Equal("45", level.hud.MenuScore.text);
    }

    // The finish stops the bike, rates the time against the par, pays the coins and shows
    // the complete panel after 0.8 s; the target finishes too; "LevNo" only rises.
    [Fact]
    public void FinishRatesTimePaysCoinsAndShowsPanel()
    {
        LevelScene level = Play(0, 1);
        // After 32 s on stage 1 the target trigger gives no stars ("Lev2" 0) and leaves 260 coins.
        Host.Run(32f, 0.5f);
        level.target.gameObject.SendMessage("OnTriggerEnter", level.CarCollider());
        Host.Run(1f);
        Assert.True(level.level.levcmptObj.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Lev2"));
        Assert.Equal(260, PlayerPrefs.GetInt("Tcoins"));
        Assert.Equal(4, PlayerPrefs.GetInt("LevNo"));

        level = Play(0, 0);
        Rigidbody body = level.Car.GetComponent<Rigidbody>();
        body.velocity = new Vector3(0, 0, 10);
        // Stage 0 finished at 10 s stores three stars in "Lev1", the key being the stage index
        // plus one, and adds 80 coins; "LevNo" stays at 4 because it only rises.
        Host.Run(10f, 0.5f);
        level.finish.gameObject.SendMessage("OnTriggerEnter", level.CarCollider());
        // The finish stops the body at once, before the panel's delay.
        Assert.Equal(0f, body.velocity.magnitude);
        // The panel is still hidden at 0.6 s and shown by 0.9 s, which brackets the 0.8 s delay.
        Host.Run(0.6f);
        Assert.False(level.level.levcmptObj.activeSelf);
        Host.Run(0.3f);
        Assert.True(level.level.levcmptObj.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("Lev1"));
        Assert.Equal(340, PlayerPrefs.GetInt("Tcoins"));
        Assert.Equal(4, PlayerPrefs.GetInt("LevNo"));
    }

    // A Terrain trigger blows the car up (anything else does not); the failed panel shows
    // once the particles end, with no completion bonus; a collision blasts at what was hit, or at
    // the car when that is Terrain or has no grandparent.
    [Fact]
    public void CrashBlastsCarAndShowsFailedPanelAfterParticles()
    {
        LoadLevel failed = null;
        LevelScene level = Play(0, 0, l =>
        {
            // The failed panel's LoadLevel reuses the results texts and stars so its lines can be
            // checked.
            failed = l.level.levFailedObj.AddComponent<LoadLevel>();
            failed.levcp = l.results.levcp;
            failed.stars = l.results.stars;
        });
        Host.Frame();
        Collider rock = Tagged("Untagged");
        // An untagged collider is ignored and the blast stays hidden.
        level.blast.gameObject.SendMessage("OnTriggerEnter", rock);
        Assert.False(level.blast.blastObj.gameObject.activeSelf);

        Collider ground = Tagged("Terrain");
        // Moving the grandparent sets where a Terrain trigger places the blast.
        ground.transform.parent.parent.position = new Vector3(5, 0, 5);
        level.blast.gameObject.SendMessage("OnTriggerEnter", ground);
        Assert.Equal(new Vector3(5, 0, 5), level.blast.blastObj.position);
        Assert.True(level.blast.blastObj.gameObject.activeSelf && level.blast.blastBurnObj.gameObject.activeSelf);
        Assert.False(level.Car.GetComponent<RCC_CarControllerV3>().enabled);
        Host.Run(1f);
        Assert.False(level.level.levFailedObj.activeSelf);
        // The failed panel waits for the particles, showing between 1.0 s and 1.6 s, and pauses
        // the audio.
        Host.Run(0.6f);
        Assert.True(level.level.levFailedObj.activeSelf);
        Assert.True(AudioListener.pause);
        Host.Frame();
        // A failure pays only the first line, giving a total of $ 10.
        Assert.Equal(new[] { "$ 10", "", "", "", "$ 10" }, failed.levcp.Select(t => t.text));

        level = Play(2, 4);
        Host.Frame();
        level.Car.transform.position = new Vector3(7, 1, 3);
        // A collision with the car itself places the burn at the car's position and disables its
        // controller.
        level.blast.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = level.CarCollider().gameObject });
        Assert.True(level.blast.blastObj.gameObject.activeSelf);
        Assert.Equal(new Vector3(7, 1, 3), level.blast.blastBurnObj.position);
        Assert.False(level.Car.GetComponent<RCC_CarControllerV3>().enabled);

        level = Play(1, 2);
        Host.Frame();
        // A Terrain object, or one with no grandparent such as the Barrier, puts the blast at the
        // car.
        level.blast.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = Tagged("Terrain").gameObject });
        Assert.Equal(level.Car.transform.position, level.blast.blastObj.position);
        Assert.True(level.blast.blastBurnObj.gameObject.activeSelf);

        level = Play(3, 5);
        Host.Frame();
        level.blast.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = Obj("Barrier") });
        Assert.Equal(level.Car.transform.position, level.blast.blastObj.position);
        Host.Run(1.6f);
        Assert.True(level.level.levFailedObj.activeSelf);
    }

    // The results panel shows the stars, bonus lines and total, the stage texts and star
    // sprites; its buttons reload, load a scene and the next one; NextLevelSR loads by index.
    [Fact]
    public void ResultsShowStarsBonusesAndLoadScenes()
    {
        Sprite[] sp = Sprites(2);
        Image[] row = null;
        Text done = null, stage = null;
        LevelScene level = Play(0, 12, l =>
        {
            GameObject stars = Obj("StarRow", true, l.level.levcmptObj);
            stars.AddComponent<StarCount>().startSp = sp;
            row = Enumerable.Range(0, 3).Select(i => Add<Image>("S" + i, true, stars)).ToArray();
            done = Add<Text>("Levcompt");
            done.gameObject.AddComponent<SetTextSR>();
            stage = Add<Text>("StageName");
            stage.gameObject.AddComponent<SetTextSR>();
        });
        // Stage index 12 finished at 35 s earns two stars, bonus lines of 10, 10, 10 and 75 for a
        // total of 105, and is named Stage 13.
        Host.Run(35f, 0.5f);
        level.target.gameObject.SendMessage("OnTriggerEnter", level.CarCollider());
        Host.Run(1f);
        Assert.Equal(new[] { true, true, false }, level.results.stars.Select(s => s.activeSelf));
        Assert.Equal(new[] { "$ 10", "$ 10", "$ 10", "$ 75", "$ 105" }, level.results.levcp.Select(t => t.text));
        Assert.Equal(new[] { sp[1], sp[1], sp[0] }, row.Select(i => i.sprite));
        Assert.Equal("Stage 13 Completed", done.text);
        Assert.Equal("Stage 13", stage.text);

        LevelManager before = level.level;
        // The test expects LoadScene(5) to reload scene 3 with a new LevelManager; LoadLev,
        // NextLevelSR and LoadNextLev then move to scenes 2, 3 and the one after.
        level.results.LoadScene(5);
        Assert.Equal(3, Application.loadedLevel);
        Assert.NotSame(before, level.level);
        level.results.LoadLev(2);
        Assert.Equal(2, Application.loadedLevel);
        Add<NextLevelSR>("Next").LoadNextLev(3);
        Assert.Equal(3, Application.loadedLevel);
        level.results.LoadNextLev();
        Assert.Equal(4, Application.loadedLevel);
    }
}
