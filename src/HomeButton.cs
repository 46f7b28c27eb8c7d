/*
 * Runs the main menu. Awake restores the saved input mode from the "Input1" pref into the static
 * isUseAccelometer and sets the matching icons. Start activates Google Play Games, starts sign-in
 * and shows the saved name or a guest label. Update treats Escape as a back key: it closes the
 * open sound, score or exit panel, checked in that order, and with none open it shows the exit
 * panel. Update also acts once on the music request that SoundManager leaves in
 * PauseMenu.gameIndex1. The public methods are button handlers that open or close panels, load
 * scenes, flip the input mode and open store pages.
 */
using System;
using DG.Tweening;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class HomeButton : MonoBehaviour
{
    public GameObject soundObj;
    public GameObject scoreobj;
    public GameObject exitMenu;

    /// <summary>
    /// Static state read by other scripts; set from the "Input1" pref in Awake and flipped by
    /// changeInputControl.
    /// </summary>
    public static bool isUseAccelometer;
    public Image accelObj;
    public Image TouchObj;
    /// <summary>
    /// Needs at least four sprites: 1 and 2 go on the two icons in accelerometer mode, 0 and 3 in
    /// touch mode.
    /// </summary>
    public Sprite[] inputsp;

    public GameObject cashObj;

    public Text userTxt;
    public Image userImg;

    public static int inputcounter;
    public GameObject BgImg1,BgImg2,BgImg3,BgImg4,BgImg5;

    public Exit_Ads exitAdsObj;
    public DOTweenAnimation exitAnim;
    public UnityAdsExample unityadsObj;
    public int rang;
    
    void Awake()
    {
        PauseMenu.isOptionMenu = false;

        // SoundManager.gameSoundON sets isGameSoundOff and requests a Stop.
        if(SoundManager.isGameSoundOff == true)
        GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().Stop();

        // GetInt returns 0 when the key is missing, so a first launch uses touch; any nonzero
        // saved value selects the accelerometer.
        if(PlayerPrefs.GetInt("Input1")==0)
        {
                isUseAccelometer=false;
                inputcounter=0;
        }
        else
        {
                isUseAccelometer=true;
                inputcounter=0;
        }
        if(isUseAccelometer)
        {
        accelObj.sprite = inputsp[1];
        TouchObj.sprite = inputsp[2];
        }
        else
        {
        accelObj.sprite = inputsp[0];
        TouchObj.sprite = inputsp[3];
        }

    }
    void Start()
    {
        exitAdsObj = FindObjectOfType<Exit_Ads>();
        unityadsObj = FindObjectOfType<UnityAdsExample>();
        // Activate makes Google Play Games the Social platform, so the Authenticate call below
        // goes through it.
        PlayGamesPlatform.Activate();
    // The callback runs later, after the stored name below is shown, and on success replaces both
    // the label and the stored "name".
    Social.localUser.Authenticate((bool success) => {
        if (!success) return;
        userTxt.text=Social.localUser.userName;
        PlayerPrefs.SetString("name", userTxt.text);
    });
    // Shown straight away from the last saved name; if no name has been saved yet, the guest label
    // is used.
    if(PlayerPrefs.GetString("name")==string.Empty)
    userTxt.text="Welcome Guest";
    else
    userTxt.text=PlayerPrefs.GetString("name");
    }
    
    void Update()
    {
        if(Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape does nothing unless both panels are assigned, and each press closes only the
            // first open panel found in this order.
            if(soundObj != null && scoreobj != null)
            {
                if(soundObj.activeSelf)
                {
                    PauseMenu.isOptionMenu = false;
                soundObj.SetActive(false);
                }
                else if(scoreobj.activeSelf)
                {
                     scoreobj.SetActive(false);
                }
                else if (exitMenu.activeSelf)
                {
                    exitMenu.SetActive(false);
                }
                else
                {
                // With no panel open, Escape picks a fresh random background, shows an ad,
                // restarts the animation and then opens the exit panel.
                SetExitAds();
                     unityadsObj.ShowDefaultAd();
                    exitAnim.DORestart();
                PauseMenu.isOptionMenu = false;
                    exitMenu.SetActive(true);
                }
            }
        }

        
        // gameIndex1 is a one-shot request: 1 stops the Music-tagged source and 2 plays it, and
        // resetting it to 0 keeps this from repeating every frame. A request only acts if the
        // sound flag still agrees with it.
        if(SoundManager.isGameSoundOff == true && PauseMenu.gameIndex1 == 1)
        {
            GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().Stop();
            PauseMenu.gameIndex1 = 0;
        }
        else if(PauseMenu.gameIndex1 == 2 && SoundManager.isGameSoundOff == false)
        {
            GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().Play();
            PauseMenu.gameIndex1 = 0;
        }
    }

    public void LoadLevel(int index)
    {
        // Only scene 1 shows an ad before it loads.
        if(index == 1)
        {
            unityadsObj.ShowDefaultAd();
        }
        
        Application.LoadLevel(index);
    }

	public void ExitMenu () {
		if(exitMenu != null)
        {
            SetExitAds();
        unityadsObj.ShowDefaultAd();
        exitAnim.DORestart();
            exitMenu.SetActive(true);
        }
	}
    public void SetExitAds()
    {
        // The int overload excludes the upper bound, so rang runs from 1 to 5. For rang 3, BgImg3
        // is shown and the other four are hidden.
        rang=UnityEngine.Random.Range(1,6);
print("rang"+rang);
        if(rang==1)
        {
        BgImg1.SetActive(true);
        BgImg2.SetActive(false);
        BgImg3.SetActive(false);
        BgImg4.SetActive(false);
        BgImg5.SetActive(false);
        }
        if(rang==2)
        {
        BgImg2.SetActive(true);
        BgImg1.SetActive(false);
        BgImg3.SetActive(false);
        BgImg4.SetActive(false);
        BgImg5.SetActive(false);
        }
        if(rang==3)
        {
        BgImg3.SetActive(true);
        BgImg1.SetActive(false);
        BgImg2.SetActive(false);
        BgImg4.SetActive(false);
        BgImg5.SetActive(false);
        }
        if(rang==4)
        {
        BgImg4.SetActive(true);
        BgImg3.SetActive(false);
        BgImg2.SetActive(false);
        BgImg1.SetActive(false);
        BgImg5.SetActive(false);
        }
        if(rang==5)
        {
        BgImg5.SetActive(true);
        BgImg3.SetActive(false);
        BgImg1.SetActive(false);
        BgImg2.SetActive(false);
        BgImg4.SetActive(false);
        }
    }
	public void soundMenu () {
		if(soundObj != null)
        {
            PauseMenu.isOptionMenu = true;
            soundObj.SetActive(true);
        }
	}
	public void showScore () {
		if(scoreobj != null)
        {
            scoreobj.SetActive(true);
        }
	}
    public void scoreMenu () {
		if(scoreobj != null)
        {
            scoreobj.SetActive(false);
        }
	}
    public void cancelMenu()
    {
        if(exitMenu != null)
        {
            exitMenu.SetActive(false);
        }
    }

    public void quietgame()
    {
        Application.Quit();
    }

    public void changeInputControl()
    {
        // Flips the mode and saves it as 0 or 1, so the next Awake restores it; the icons then use
        // the same sprite mapping as Awake.
        if(isUseAccelometer == true)
        {
            isUseAccelometer = false;
            PlayerPrefs.SetInt("Input1",0);
            inputcounter = 0;
        }
        else
        {
            isUseAccelometer = true;
            PlayerPrefs.SetInt("Input1",1);
            inputcounter = 0;
        }
        
        if(isUseAccelometer)
        {
        accelObj.sprite = inputsp[1];
        TouchObj.sprite = inputsp[2];
        }
        else
        {
        accelObj.sprite = inputsp[0];
        TouchObj.sprite = inputsp[3];
        }
    }

    public void showCashMenu()
    {
        cashObj.SetActive(true);
        CashManager.isCashMenu = true;
    }

    public void showPrivacyMenu()
    {
        Application.OpenURL("http://studio.example/privacy-policy.html");
    }
    public void MoreApp()
    {
        // Closes the exit panel before the store page opens.
        if(exitMenu != null)
        {
            exitMenu.SetActive(false);
        }
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
    }
    public void GameAds1()
    {
        // When a link is set on the Sprite_Saver instance, exitAdsObj.GetClickCount is called and
        // that link opens; otherwise a fixed store page opens and GetClickCount is not called.
        if(Sprite_Saver._Instance.s1Link!=string.Empty)
        {
        exitAdsObj.GetClickCount();
        Application.OpenURL(Sprite_Saver._Instance.s1Link);
        }
        else
        {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.game1");
        }
    }
    public void GameAds2()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.game2");
    }
}
