/*
 * Build makes the home menu's objects through Make and Label, adds the game's components to them
 * and then points their fields at one another. The references it creates stay in this class's
 * fields for the example to read. The sound, score, exit and store panels start inactive. The
 * sound toggles, score labels and background images are parented to those panels, so they count as
 * active only while their panel is shown.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The home menu (scene 0) as its scene holds it: the objects, made with the game's own classes,
/// and their fields wired as the scene sets them.
/// </summary>
public class HomeScene
{
    public HomeButton home;
    public SoundManager sound;
    public HomeUISR coins;
    public CashManager cash;
    public StartPromp splash;
    public BestScoreSR scores;
    public GameObject music;
    public Sprite_Saver saver;
    public Exit_Ads exitAds;
    public UnityAdsExample ads;
    public GameObject[] backgrounds;

    /// <summary>
    /// Parents the object before setting its active flag. With no parent it stays at the root, and
    /// with the defaults it is an active root object.
    /// </summary>
    static GameObject Make(string name, bool active = true, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    static Text Label(string name, GameObject parent = null)
    {
        return Make(name, true, parent).AddComponent<Text>();
    }

    public void Build()
    {
        home = Make("HomeButton").AddComponent<HomeButton>();
        home.soundObj = Make("SoundMenu", false);
        home.scoreobj = Make("ScoreMenu", false);
        home.exitMenu = Make("ExitMenu", false);
        home.cashObj = Make("CashStore", false);
        home.accelObj = Make("Tilt").AddComponent<Image>();
        home.TouchObj = Make("Touch").AddComponent<Image>();
        home.inputsp = new[] { new Sprite { name = "TiltOff" }, new Sprite { name = "TiltOn" }, new Sprite { name = "TouchOff" }, new Sprite { name = "TouchOn" } };
        home.userTxt = Label("UserName");
        home.userImg = Make("UserImage").AddComponent<Image>();
        backgrounds = new GameObject[5];
        // Each image starts inactive under the exit panel. The array keeps them in order for the
        // example, and BgImg1 to BgImg5 below get the same objects.
        for (int i = 0; i < 5; i++) backgrounds[i] = Make("BgImg" + (i + 1), false, home.exitMenu);
        home.BgImg1 = backgrounds[0];
        home.BgImg2 = backgrounds[1];
        home.BgImg3 = backgrounds[2];
        home.BgImg4 = backgrounds[3];
        home.BgImg5 = backgrounds[4];
        // The tween goes on the exit panel itself, not on a child.
        home.exitAnim = home.exitMenu.AddComponent<DOTweenAnimation>();

        sound = Make("SoundManager").AddComponent<SoundManager>();
        sound.gameON = Make("GameSoundOn", true, home.soundObj);
        sound.gameOFF = Make("GameSoundOff", true, home.soundObj);
        sound.vehicleON = Make("VehicleSoundOn", true, home.soundObj);
        sound.vehicleOFF = Make("VehicleSoundOff", true, home.soundObj);

        coins = Make("HomeUI").AddComponent<HomeUISR>();
        coins.cashtext = Label("Coins");
        cash = Make("CashManager").AddComponent<CashManager>();
        // The cash manager gets the same store panel object as the home button.
        cash.cashObj = home.cashObj;

        splash = Make("StartPromp").AddComponent<StartPromp>();
        splash.splashScreen = Make("Splash", false);

        scores = Make("BestScores").AddComponent<BestScoreSR>();
        // The score labels are active themselves but sit under the hidden score panel.
        scores.scoretext1 = Label("Score1", home.scoreobj);
        scores.scoretext2 = Label("Score2", home.scoreobj);
        scores.scoretext3 = Label("Score3", home.scoreobj);
        scores.scoretext4 = Label("Score4", home.scoreobj);
        scores.scoretext5 = Label("Score5", home.scoreobj);
        scores.scoretext6 = Label("Score6", home.scoreobj);

        music = Make("Music");
        music.tag = "Music";
        music.AddComponent<AudioSource>();
        music.AddComponent<MusicSR>();

        saver = Make("SpriteSaver").AddComponent<Sprite_Saver>();
        saver.s1Link = saver.s2Link = saver.s3Link = saver.s4Link = saver.s5Link = "";
        exitAds = Make("ExitAds").AddComponent<Exit_Ads>();
        ads = Make("UnityAds").AddComponent<UnityAdsExample>();
    }
}
