/*
 * Drives the in-level HUD. ScoreManager writes the static speed and Scoreval each frame, and
 * Update shows them with the distance travelled until isGameOver turns true. After that it hides
 * the live readouts and puts the floored score on the end menu. A new best is saved under "BScore"
 * as soon as it is beaten.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dashboad : MonoBehaviour {
    public Text Score,speedtext,Distance;
    private float dist;
    public static float Scoreval;
    public static bool isGameOver;
    public static float speed;
    public Text MenuScore, MenuBestScore;
    private float bestScore;
    public Text speedname;
    public Text scorename;
    public Text distname;
    public Text scoremenuname;
    public RCC_CarControllerV3 bikecontrol;

    private Vector3 lastPosition;

    // Use this for initialization
    void Awake () {
        // Statics keep their values across scene loads, so each level clears them here before
        // ScoreManager starts adding to them.
        Scoreval = 0;
        isGameOver = false;
        speed = 0f;
        bikecontrol = FindObjectOfType<RCC_CarControllerV3>();
    }
	void Start () {
        bestScore = PlayerPrefs.GetFloat("BScore");
        lastPosition = bikecontrol.transform.position;
    }
	// Update is called once per frame
	void Update () {
	if(isGameOver==false)
        {
            // A floored speed of 221 or more leaves the previous reading on screen.
            if(Mathf.FloorToInt(speed)<220.5f)
            {
                speedtext.text = "" + Mathf.FloorToInt(speed);
            }
            speedname.text = "\nSpeed";
            Score.text = "" + Mathf.FloorToInt(Scoreval);
            scorename.text = "\nScore";
            // The score is floored before the compare, so 350.7 against a best of 350 saves
            // nothing, while 351.2 saves 351.
            if (Mathf.FloorToInt(Scoreval) > bestScore)
            {
                bestScore = Mathf.FloorToInt(Scoreval);
                PlayerPrefs.SetFloat("BScore", bestScore);
            }
            // Adds the straight-line move since the last frame, so reversing also adds distance.
            dist += Vector3.Distance(bikecontrol.transform.position, lastPosition);
            lastPosition = bikecontrol.transform.position;
            Distance.text = "" + Mathf.FloorToInt(dist);
            distname.text = "\nDistance";
        }
        else if(isGameOver==true)
        {
            speedtext.enabled = false;
            Score.enabled = false;
            Distance.enabled = false;
            scoremenuname.text = "SCORE";
            MenuScore.text ="" + Mathf.FloorToInt(Scoreval);
        }
	}
}
