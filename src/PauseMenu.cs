/*
 * Holds the static pause and option flags that other scripts read, plus the sound request fields
 * gameIndex1 and soundIndex, and clears all of them in Awake when a scene loads. pauseMenu freezes
 * time and pauses all audio. The load methods put time back to normal speed before changing scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseMenu : MonoBehaviour
{
    public GameObject pauseObj;

    public static bool isPauseMenu;

    public GameObject soundObj;
    public static bool isOptionMenu;

    public static int soundIndex;
    public static int gameIndex1;
   
   void Awake()
   {
       isPauseMenu = false;
       isOptionMenu = false;
       soundIndex = 0;
       gameIndex1 = 0;
   }

   void Update()
   {
       
   }
    public void ReloadLev()
    {
        // timeScale is global and survives a scene load, so it is reset before loading.
        Time.timeScale=1f;
        Dashboad.isGameOver=false;
        Application.LoadLevel(Application.loadedLevel);
    }

    public void LoadLev(int index)
    {
        Time.timeScale=1f;
        Dashboad.isGameOver=false;
        isPauseMenu = false;
        AudioListener.pause = false;
        Application.LoadLevel(index);
    }

    public void pauseMenu()
    {
        if(pauseObj != null)
        {
            pauseObj.SetActive(true);
            isPauseMenu = true;
            AudioListener.pause = true;
            Time.timeScale = 0f;
        }
    }

    public void ResumeMenu()
    {
        if(pauseObj != null)
        {
            Time.timeScale = 1f;
             pauseObj.SetActive(false);
             isPauseMenu = false;
             Debug.Log("Resummingggggggg");
        }
    }

    public void optionMenu()
    {
        if(soundObj != null)
        {
            soundObj.SetActive(true);
            isOptionMenu = true;
            // Hides this menu's own object while the options panel shows.
            gameObject.SetActive(false);
        }
    }
}
