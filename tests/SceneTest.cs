using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's state is global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as the game does on a fresh start: an empty scene 0, time scale 1, no saved
/// preferences, and the scripts' static state at its first values.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.Reset();
        SoundManager.isGameSoundOff = SoundManager.isVehicleSoundOff = false;
        CashManager.totalCash = 0;
        CashManager.isNosUsed = CashManager.isCashMenu = false;
        LevelManager.currentLevel = LevelManager.retryCountr = 0;
        BikeSelManager.currentBike = SwipeSimpleCS.bikeType = 0;
        Destination.isLevelComplete = BlastSr.isBlastplayer = TargetSr.istragetreached = false;
        PauseMenu.isPauseMenu = PauseMenu.isOptionMenu = false;
        PauseMenu.soundIndex = PauseMenu.gameIndex1 = 0;
        Dashboad.isGameOver = false;
        Dashboad.Scoreval = Dashboad.speed = 0f;
        StartPromp.startup = HomeButton.isUseAccelometer = homebuttonscripts.isHomepage = false;
        ExitMenu.isPauseMenu = FillPower.FillNOS = false;
        Sprite_Saver._Instance = null;
    }

    public static GameObject Obj(string name, bool active = true, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    public static T Add<T>(string name, bool active = true, GameObject parent = null) where T : Component
    {
        return Obj(name, active, parent).AddComponent<T>();
    }

    protected static Sprite[] Sprites(int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++) sprites[i] = new Sprite { name = "sprite" + i };
        return sprites;
    }

    /// <summary>Registers the scene's builder and loads it, as the engine does.</summary>
    public static void Load(int index, Action build)
    {
        Host.AddScene(index, null, build);
        Application.LoadLevel(index);
    }
}
