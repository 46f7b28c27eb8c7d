using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class LevelControlsTests : SceneTest
{
    static LevelScene Level(int bike, int stage, Action<LevelScene> more = null)
    {
        LevelScene s = LevelScene.Play(bike, stage, more);
        Host.Frame();
        return s;
    }

    static void Escape() { Host.ReleaseKey("escape"); Host.Frame(); }

    static void Finish(LevelScene s) { s.finish.gameObject.SendMessage("OnTriggerEnter", s.CarCollider()); }

    // Escape steps back from options to pause to the ride, closes the cash store, pauses when
    // nothing is open and is ignored once the stage is won; the pause buttons, the controls hidden
    // while paused, the pause panel's animation event, the results page's home button and the
    // pause panel's, which lets the sound play again.
    [Fact]
    public void EscapeStepsBackThroughTheLayersAndPauseButtonsWork()
    {
        GameObject[] controls = null;
        GamePageSR page = null;
        LevelScene s = Level(0, 0, l =>
        {
            Add<Onanimationcompt>("Controls").hideObjs = controls = new[] { Obj("Steer"), Obj("Brake") };
            l.level.pauseObj.AddComponent<GameOverSr>();
            page = l.level.levcmptObj.AddComponent<GamePageSR>();
        });
        GameObject pausePanel = s.level.pauseObj, options = s.level.soundObj;

        Escape();
        Assert.True(pausePanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.DoesNotContain(controls, c => c.activeSelf);

        s.pause.optionMenu();
        Assert.True(options.activeSelf);
        Escape();
        Assert.False(options.activeSelf);
        Assert.True(pausePanel.activeSelf);
        Escape();
        Assert.False(pausePanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.All(controls, c => Assert.True(c.activeSelf));

        s.pause.pauseMenu();
        Assert.True(pausePanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        pausePanel.SendMessage("onPauseComp");
        Assert.Equal(1f, Time.timeScale);
        s.pause.ResumeMenu();
        Assert.False(pausePanel.activeSelf);

        s.cash.showCashStoreMenu();
        Escape();
        Assert.False(s.level.cashObj.activeSelf);
        Assert.False(pausePanel.activeSelf);
        Escape();
        Assert.True(pausePanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Escape();

        Finish(s);
        Host.Run(1);
        Escape();
        Assert.True(s.level.levcmptObj.activeSelf);
        Assert.False(pausePanel.activeSelf);
        Assert.DoesNotContain(controls, c => c.activeSelf);

        page.gotoHome();
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(Destination.isLevelComplete);

        s = Level(0, 0);
        s.pause.pauseMenu();
        s.pause.LoadLev(0);
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(AudioListener.pause);
    }

    // Retry reloads the stage, with an ad on every third retry; next plays the following stage
    // after an ad; the settings button opens the bike choice; the steering button swaps the sprites,
    // saves the choice and the next start restores it.
    [Fact]
    public void RetryNextSettingsAndSteeringButtons()
    {
        LevelScene s = Level(0, 1);
        List<int> ads = new List<int>();
        for (int i = 0; i < 3; i++)
        {
            UnityAdsExample shown = s.ads;
            s.pause.pauseMenu();
            s.level.ReloadLev();
            Host.Frame();
            ads.Add(shown.adsShown);
            Assert.Equal(1f, Time.timeScale);
            Assert.True(s.level.TrackPos[1].activeSelf);
        }
        Assert.Equal(new[] { 0, 0, 1 }, ads);

        s.level.changeInputControl();
        Assert.Equal(1, PlayerPrefs.GetInt("Input1"));
        Assert.Equal("TiltOn", s.level.accelObj.sprite.name);
        Assert.Equal("TouchOff", s.level.TouchObj.sprite.name);
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);

        UnityAdsExample before = s.ads;
        s.level.NextLev();
        Host.Frame();
        Assert.NotEqual(0, before.adsShown);
        Assert.Equal(2, LevelManager.currentLevel);
        Assert.Equal(new[] { 2 }, Enumerable.Range(0, 30).Where(i => s.level.TrackPos[i].activeSelf));
        Assert.Equal(s.level.PlayerPos[2].position, s.Car.transform.position);
        Assert.Equal("TiltOn", s.level.accelObj.sprite.name);

        s.level.changeInputControl();
        Assert.Equal(0, PlayerPrefs.GetInt("Input1"));
        Assert.Equal("TiltOff", s.level.accelObj.sprite.name);
        Assert.Equal("TouchOn", s.level.TouchObj.sprite.name);

        s.pause.pauseMenu();
        s.level.GotoSetting();
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);
    }

    // With no traffic about, a wave is laid in the lanes behind the player, facing it; cars
    // left more than 20 ahead are put away and then the next, larger wave comes; a car that fell off
    // the road is moved past that line in the middle lane and put away too.
    [Fact]
    public void TrafficComesInWavesAroundThePlayer()
    {
        AllVehiclesSr all = null;
        Transform player = null;
        Func<int, GameObject[]> cars = n => Enumerable.Range(0, n).Select(i =>
        {
            GameObject car = Obj("AI" + i, false);
            car.tag = "AI";
            car.transform.position = new Vector3(0, 1, 0);
            return car;
        }).ToArray();
        Load(3, () =>
        {
            player = Obj("Player").transform;
            player.position = new Vector3(50, 1, 1000);
            all = Add<AllVehiclesSr>("AllVehicles");
            all.vehicle1 = cars(10);
            all.vehicle2 = cars(22);
            all.vehicle3 = cars(36);
            Add<SpamVehicle>("Traffic").playerObj = player;
        });
        Host.Frame();
        Assert.All(all.vehicle1, v => Assert.True(v.activeSelf));
        Assert.Equal(new Vector3(55, 1, 800), all.vehicle1[0].transform.position);
        Assert.Equal(new Vector3(45, 1, 440), all.vehicle1[9].transform.position);
        Assert.Equal(180f, all.vehicle1[4].transform.eulerAngles.y, 3);
        Assert.DoesNotContain(all.vehicle2, v => v.activeSelf);

        player.position = new Vector3(50, 1, 400);
        Host.Frame();
        Assert.DoesNotContain(all.vehicle1, v => v.activeSelf);
        Host.Frame();
        Assert.All(all.vehicle2, v => Assert.True(v.activeSelf));
        Assert.Equal(new Vector3(52, 1, -530), all.vehicle2[21].transform.position);

        player.position = new Vector3(50, 1, -2000);
        Host.Frame();
        Host.Frame();
        Assert.DoesNotContain(all.vehicle2, v => v.activeSelf);
        Assert.All(all.vehicle3, v => Assert.True(v.activeSelf));

        all.vehicle3[5].transform.position = new Vector3(45, -3, -3000);
        Host.Frame();
        Assert.Equal(new Vector3(50, -3, -1979), all.vehicle3[5].transform.position);
        Assert.False(all.vehicle3[5].activeSelf);
    }

    // The player entering one road piece lays the other piece 1610 further on; other cars
    // entering it move nothing.
    [Fact]
    public void RoadPiecesLeapfrogAheadOfThePlayer()
    {
        GameObject road1 = null, road2 = null;
        Load(3, () =>
        {
            road1 = Obj("Road1");
            road2 = Obj("Road2", false);
            road1.tag = "track1";
            road2.tag = "track2";
            foreach (GameObject road in new[] { road1, road2 })
            {
                trackbuild piece = road.AddComponent<trackbuild>();
                piece.trackObj1 = road1.transform;
                piece.trackObj2 = road2.transform;
            }
        });
        Collider player = Add<Collider>("Player"), traffic = Add<Collider>("Traffic");
        player.tag = "MainPlayer";
        traffic.tag = "AI";
        Host.Frame();

        road1.SendMessage("OnTriggerEnter", traffic);
        Assert.False(road2.activeSelf);
        road1.SendMessage("OnTriggerEnter", player);
        Assert.True(road2.activeSelf);
        Assert.Equal(new Vector3(0, 0, -1610), road2.transform.position);
        road2.SendMessage("OnTriggerEnter", player);
        Assert.Equal(new Vector3(0, 0, -3220), road1.transform.position);
        road1.SendMessage("OnTriggerEnter", player);
        Assert.Equal(new Vector3(0, 0, -4830), road2.transform.position);
    }

    // With the second bike, holding the NOS button drains the bar and letting go stops it;
    // the finish then pays no NOS bonus and leaves that line of the results empty.
    [Fact]
    public void HoldingNosDrainsTheBarAndCostsItsBonus()
    {
        LevelScene s = Level(1, 1);
        Image bar = s.nosBar.power1Fill;
        Assert.True(s.level.NosObj.activeSelf);
        Host.Run(1);
        Assert.Equal(1f, bar.fillAmount);

        s.nosButton.OnPointerDown(new PointerEventData());
        Host.Run(2);
        Assert.InRange(bar.fillAmount, 0.79f, 0.81f);
        s.nosButton.OnPointerUp(new PointerEventData());
        float left = bar.fillAmount;
        Host.Run(1);
        Assert.Equal(left, bar.fillAmount);

        Finish(s);
        Host.Run(1);
        Assert.True(s.level.levcmptObj.activeSelf);
        Assert.Equal(200 + 10 + 10 + 50, PlayerPrefs.GetInt("Tcoins"));
        Assert.Equal("", s.results.levcp[0].text);
        Assert.Equal("$ 70", s.results.levcp[4].text);
    }

    // The crowd cheers over the results panel, which otherwise silences the stage; the crowd
    // and the cheer stop after two seconds, and then every sound stops, the volume kept; the next
    // stage plays with its sound.
    [Fact]
    public void CrowdCheersOverTheResultsThenTheStageFallsSilent()
    {
        GameObject cheer = null;
        LevelScene s = Level(0, 0, l =>
        {
            cheer = Obj("Cheer");
            cheer.AddComponent<AudioSource>();
            cheer.AddComponent<audienceSoundSR>();
        });
        AudioSource car = s.Car.GetComponent<AudioSource>(), crowd = s.level.audienceSound.GetComponent<AudioSource>();
        Assert.True(car.isPlaying);

        Finish(s);
        s.level.ShowAudienceSound();
        Host.Run(1);
        Assert.True(s.level.levcmptObj.activeSelf);
        Assert.True(crowd.isPlaying && car.isPlaying && cheer.activeSelf);
        Assert.Equal(1f, AudioListener.volume);

        Host.Run(1.2f);
        Assert.False(s.level.audienceSound.activeSelf);
        Assert.False(cheer.activeSelf);
        Assert.False(car.isPlaying);
        Assert.Equal(1f, AudioListener.volume);

        s.level.NextLev();
        Host.Frame();
        Assert.Equal(1, LevelManager.currentLevel);
        Assert.True(s.Car.GetComponent<AudioSource>().isPlaying);
        Assert.False(AudioListener.pause);
        Assert.Equal(1f, AudioListener.volume);
    }

    // In the options, vehicleSoundON stops the car's sound the next frame and vehicleSoundOFF
    // plays it again; a stage started after vehicleSoundON starts silent, its options showing so.
    [Fact]
    public void VehicleSoundToggleStopsAndPlaysTheCar()
    {
        LevelScene s = Level(0, 0);
        AudioSource car = s.Car.GetComponent<AudioSource>();
        s.pause.pauseMenu();
        s.pause.optionMenu();
        s.sound.vehicleSoundON();
        Assert.True(car.isPlaying);
        Host.Frame();
        Assert.False(car.isPlaying);
        Assert.True(s.sound.vehicleOFF.activeSelf);
        s.sound.vehicleSoundOFF();
        Host.Frame();
        Assert.True(car.isPlaying);

        s.sound.vehicleSoundON();
        s.level.ReloadLev();
        Host.Frame();
        Assert.False(s.Car.GetComponent<AudioSource>().isPlaying);
        s.pause.optionMenu();
        Host.Frame();
        Assert.True(s.sound.vehicleOFF.activeSelf);
        Assert.False(s.sound.vehicleON.activeSelf);
    }
}
