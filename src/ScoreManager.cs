using UnityEngine;

/// <summary>
/// The level's score keeper: times the run and feeds the car's speed and the score to the HUD
/// until the level is complete or the player blasts. Best times are set in the inspector.
/// </summary>
public class ScoreManager : MonoBehaviour
{
    public int[] bestTime;
    public float timer;
    RCC_CarControllerV3 bikecontrol;

    void Start()
    {
        bikecontrol = FindObjectOfType<RCC_CarControllerV3>();
    }

    void Update()
    {
        if (!Destination.isLevelComplete && !BlastSr.isBlastplayer)
        {
            timer += Time.deltaTime;
            Dashboad.speed = bikecontrol.speed;
            Dashboad.Scoreval += Dashboad.speed * Time.deltaTime;
        }
        else
        {
            Dashboad.isGameOver = true;
        }
    }

}
