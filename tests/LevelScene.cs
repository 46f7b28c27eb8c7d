/*
 * Builds the objects and components of scene 3 for tests, then hands them to the game scripts
 * under test. Play sets the static bike and stage, then registers a builder with SceneTest.Load.
 * That builder runs Build and then the optional callback. Build fills LevelManager's arrays with
 * one marker or object per stage index 0 to 29. It gives single panel objects to several scripts
 * at once, so a panel switched on by one script is the same object another script reads. Car and
 * CarCollider search the live scene for the controller each time they are called.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level (scene 3) as its scene holds it, for the tests: LevelManager with a marker for every
/// stage, the HUD, the score keeper, the finish, the target, the blast, the pause and options
/// panels, the NOS button and the results panel, wired as the scene wires them. LevelManager comes
/// first, so that the car it spawns in Awake is there for the others.
/// </summary>
public class LevelScene
{
    /// <summary>
    /// These fields stay null until Build runs, and Play leaves that to the scene load.
    /// </summary>
    public LevelManager level;
    public Dashboad hud;
    public ScoreManager score;
    public CashManager cash;
    public Destination finish;
    public TargetSr target;
    public BlastSr blast;
    public PauseMenu pause;
    public SoundManager sound;
    public FillPower nosBar;
    public InputControllerSR nosButton;
    public LoadLevel results;
    public UnityAdsExample ads;

    /// <summary>
    /// Obj parents the new object before it calls SetActive, so an inactive object is already under
    /// its parent.
    /// </summary>
    static GameObject Make(string name, bool active = true, GameObject parent = null) { return SceneTest.Obj(name, active, parent); }

    static Transform Marker(string name, Vector3 at, int children = 0)
    {
        Transform t = Make(name).transform;
        t.position = at;
        // Child i sits at the marker plus (i, 1, 0), so FirePos child 3 ends up at (3, 2, 0).
        for (int i = 0; i < children; i++) Make(name + "." + i, true, t.gameObject).transform.position = at + new Vector3(i, 1, 0);
        return t;
    }

    /// <summary>
    /// Gives 30 markers, one per stage, with marker i at (i, 0, -100i); PlayerPos2, for example, is
    /// at (2, 0, -200).
    /// </summary>
    static Transform[] Markers(string name) { return Enumerable.Range(0, 30).Select(i => Marker(name + i, new Vector3(i, 0, -100 * i))).ToArray(); }

    static Text Label(string name) { return Make(name).AddComponent<Text>(); }

    public void Build()
    {
        level = Make("LevelManager").AddComponent<LevelManager>();
        // Thirty tracks, like the marker arrays and bestTime, so every stage from 0 to 29 has an
        // entry in each array.
        level.TrackPos = Enumerable.Range(0, 30).Select(i => Make("Track" + i)).ToArray();
        level.PlayerPos = Markers("PlayerPos");
        level.targetPos = Markers("TargetPos");
        level.DestPos = Markers("DestPos");
        level.FinishPos = Markers("FinishPos");
        level.TargetObj = Make("Target").transform;
        level.DestObj = Make("Destination").transform;
        level.FinishObj = Make("Finish").transform;
        // Six blower positions 10 units apart on x, each with two children of its own.
        level.waterFxPos = Enumerable.Range(0, 6).Select(i => Marker("BlowerPos" + i, new Vector3(10 * i, 0, 0), 2)).ToArray();
        level.FirePos = Marker("FirePos", Vector3.up, 15);
        level.RingFirePos = Marker("RingFirePos", Vector3.up, 10);
        level.WaterObj = new[] { Make("Blower0").transform, Make("Blower1").transform };
        level.FireObj = Make("Fire").transform;
        level.RingFireObj = Make("RingFire").transform;
        level.audieList1 = Make("Audience1").transform;
        level.audieList2 = Make("Audience2").transform;
        level.audiePos1 = Marker("AudiencePos1", new Vector3(-20, 0, 0), 9);
        level.audiePos2 = Marker("AudiencePos2", new Vector3(20, 0, 0), 9);
        level.spedometer = Label("Speedometer");
        // The panels start inactive, and the same instances go to CashManager, PauseMenu,
        // Destination, BlastSr and LoadLevel below.
        level.pauseObj = Make("PausePanel", false);
        level.soundObj = Make("OptionsPanel", false);
        level.cashObj = Make("CashStore", false);
        level.levcmptObj = Make("LevelComplete", false);
        level.levFailedObj = Make("LevelFailed", false);
        level.accelObj = Make("Tilt").AddComponent<Image>();
        level.TouchObj = Make("Touch").AddComponent<Image>();
        level.inputsp = new[] { new Sprite { name = "TiltOff" }, new Sprite { name = "TiltOn" }, new Sprite { name = "TouchOff" }, new Sprite { name = "TouchOn" } };
        level.audienceSound = Make("AudienceSound", false);
        // The AudioSource goes onto an object that is still inactive.
        level.audienceSound.AddComponent<AudioSource>();
        level.LoadingPage = Make("LoadingPage");
        level.NosObj = Make("NOS");

        hud = Make("Dashboard").AddComponent<Dashboad>();
        hud.Score = Label("Score");
        hud.speedtext = Label("Speed");
        hud.Distance = Label("Distance");
        hud.MenuScore = Label("MenuScore");
        hud.MenuBestScore = Label("MenuBestScore");
        hud.speedname = Label("SpeedName");
        hud.scorename = Label("ScoreName");
        hud.distname = Label("DistanceName");
        hud.scoremenuname = Label("MenuScoreName");
        score = Make("ScoreManager").AddComponent<ScoreManager>();
        // Stage i gets a best time of 20 + i, so stage 5 gets 25.
        score.bestTime = Enumerable.Range(0, 30).Select(i => 20 + i).ToArray();
        cash = Make("CashManager").AddComponent<CashManager>();
        cash.cashObj = level.cashObj;
        cash.levcmptObj = level.levcmptObj;
        cash.levFailedObj = level.levFailedObj;

        // Destination and TargetSr go onto the objects that LevelManager itself holds as DestObj
        // and TargetObj.
        finish = level.DestObj.gameObject.AddComponent<Destination>();
        finish.levComObj = level.levcmptObj;
        target = level.TargetObj.gameObject.AddComponent<TargetSr>();
        blast = Make("Blast").AddComponent<BlastSr>();
        blast.blastObj = Make("BlastFx", false).transform;
        // The blast effect stays inactive, with a particle duration of 1.5.
        blast.blastObj.gameObject.AddComponent<ParticleSystem>().duration = 1.5f;
        blast.blastBurnObj = Make("BlastBurn", false).transform;
        blast.levFailedObj = level.levFailedObj;

        pause = Make("PauseButton").AddComponent<PauseMenu>();
        pause.pauseObj = level.pauseObj;
        pause.soundObj = level.soundObj;
        // SoundManager lives on the options panel, and its four toggles are children of that
        // panel.
        sound = level.soundObj.AddComponent<SoundManager>();
        sound.gameON = Make("GameSoundOn", true, level.soundObj);
        sound.gameOFF = Make("GameSoundOff", true, level.soundObj);
        sound.vehicleON = Make("VehicleSoundOn", true, level.soundObj);
        sound.vehicleOFF = Make("VehicleSoundOff", true, level.soundObj);

        // The NOS input goes onto the same NosObj that LevelManager holds.
        nosButton = level.NosObj.AddComponent<InputControllerSR>();
        nosBar = Make("NOSBar").AddComponent<FillPower>();
        nosBar.power1Fill = Make("NOSFill").AddComponent<Image>();

        results = level.levcmptObj.AddComponent<LoadLevel>();
        // Five bonus texts and three stars are made as children of the level-complete panel, which
        // LoadLevel also sits on.
        results.levcp = Enumerable.Range(0, 5).Select(i => Make("Bonus" + i, true, level.levcmptObj).AddComponent<Text>()).ToArray();
        results.stars = Enumerable.Range(0, 3).Select(i => Make("Star" + i, true, level.levcmptObj)).ToArray();
        ads = Make("UnityAds").AddComponent<UnityAdsExample>();
    }

    /// <summary>Loads the level for this bike and stage; `more` adds objects to the same scene.</summary>
    public static LevelScene Play(int bike, int stage, Action<LevelScene> more = null)
    {
        // Both statics are set before the load, so they are already in place when the scene's
        // scripts run.
        BikeSelManager.currentBike = bike;
        LevelManager.currentLevel = stage;
        LevelScene level = new LevelScene();
        // The callback runs after Build in the same builder, so anything it adds can use the
        // filled fields.
        SceneTest.Load(3, () => { level.Build(); more?.Invoke(level); });
        return level;
    }

    /// <summary>The spawned car: the one car controller in the scene.</summary>
    public GameObject Car { get { return UnityEngine.Object.FindObjectOfType<RCC_CarControllerV3>().gameObject; } }

    /// <summary>A collider two levels below the car, as the car's own colliders sit.</summary>
    public Collider CarCollider()
    {
        // Each call adds a new Body and Collider under whichever car controller is found at that
        // moment.
        GameObject body = Make("Body", true, Car);
        return Make("Collider", true, body).AddComponent<Collider>();
    }
}
