using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Statics persist across scenes; Start aligns the buttons with them. gameON is visible only while
/// isGameSoundOff is false, which is the music-playing state.
/// </summary>
public class SoundManager : MonoBehaviour
{
    
public static bool isVehicleSoundOff;
public static bool isGameSoundOff;

public GameObject gameON;
public GameObject gameOFF;
public GameObject vehicleON;
public GameObject vehicleOFF;

void Awake()
{
    
}

// Start is called before the first frame update
void Start()
{
    if(isGameSoundOff == false)
    {
        gameON.SetActive(true);
        gameOFF.SetActive(false);
    }
    else
    {
        gameON.SetActive(false);
        gameOFF.SetActive(true);
    }

    if(isVehicleSoundOff == false)
    {
        vehicleON.SetActive(true);
        vehicleOFF.SetActive(false);
    }
    else
    {
        vehicleON.SetActive(false);
        vehicleOFF.SetActive(true);
    }
}

// Update is called once per frame
void Update()
{

}


public void gameSoundON()
{
    isGameSoundOff = true;
    gameON.SetActive(false);
    gameOFF.SetActive(true); 
    // Requests a stop; HomeButton.Update performs it and clears gameIndex1.
    PauseMenu.gameIndex1 = 1;

}
public void gameSoundOFF()
{
    isGameSoundOff = false;
    gameON.SetActive(true);
    gameOFF.SetActive(false); 
    PauseMenu.gameIndex1 = 2;
}

public void vehicleSoundON()
{
    isVehicleSoundOff = true;
    vehicleON.SetActive(false);
    vehicleOFF.SetActive(true);
    // soundIndex is written only while the options menu is open: 1 after vehicle sound is set
    // true, 2 after false.
    if(PauseMenu.isOptionMenu == true)
    {
        PauseMenu.soundIndex = 1;
    }
}
public void vehicleSoundOFF()
{
    isVehicleSoundOff = false;
    vehicleON.SetActive(true);
    vehicleOFF.SetActive(false);
    if(PauseMenu.isOptionMenu == true)
    {
        PauseMenu.soundIndex = 2;
    }
}

}
