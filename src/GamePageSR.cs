/*
 * Handles scene-change buttons, and each one sets timeScale back to 1 before loading. gotoHome and
 * LoadLev also clear the level-complete and blast flags that make ScoreManager stop counting.
 * ReloadLev clears Dashboad.isGameOver instead.
 */
using UnityEngine;

public class GamePageSR : MonoBehaviour
{
    
    // Use this for initialization

    void Awake()
    {
        
    }
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
        
    }

    public void ReloadLev()
    {
        Time.timeScale = 1f;
        Dashboad.isGameOver = false;
        Application.LoadLevel(Application.loadedLevel);
    }

    public void gotoHome()
    {
        Time.timeScale = 1f;
        Destination.isLevelComplete = false;
        BlastSr.isBlastplayer = false;
        Application.LoadLevel(0);
    }

    public void LoadLev(int index)
    {
        Time.timeScale = 1f;
        Destination.isLevelComplete = false;
        BlastSr.isBlastplayer = false;
        Application.LoadLevel(index);
    }
}
