/*
 * Holds the coin balance in static totalCash, mirrored in PlayerPrefs under Tcoins, and pays coins
 * when a level ends. CashMenu first calls calculateTime to store a 0 to 3 rating under Lev plus
 * the one-based level number. It then reads that rating back, together with NOS use and level
 * completion, to build the bonus.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class CashManager : MonoBehaviour {
    public static int totalCash;
    private ScoreManager scoreManager;
    private int bonusCash = 0;
    public static bool isNosUsed = false;
    public static bool isCashMenu = false;
    public static bool totalStars = false;
    public GameObject cashObj;
    public GameObject levcmptObj;
    public GameObject levFailedObj;

    // Use this for initialization
    void Start () {
        scoreManager = FindObjectOfType<ScoreManager>();

        // A stored balance of zero or less starts the player at 200; a positive static total from
        // an earlier scene is kept rather than reloaded.
        if (PlayerPrefs.GetInt("Tcoins") <= 0) {
            totalCash = 200;
            PlayerPrefs.SetInt("Tcoins", totalCash);
        } else if (totalCash <= 0 && PlayerPrefs.GetInt("Tcoins") > 0) {
            totalCash = PlayerPrefs.GetInt("Tcoins");
            PlayerPrefs.SetInt("Tcoins", totalCash);
        }
    }

    // Update is called once per frame
    void Update () {
       
    }

    /// <summary>
    /// Example: level index 4, NOS unused, rating 2, level complete: 10 + 10 + 10 + 50 = 80 coins.
    /// A rating of 3 adds the same 20 as a rating of 2, and levels 30 and up get no completion
    /// bonus.
    /// </summary>
    public void CashMenu() {
        calculateTime();

        if (!isNosUsed) {
            bonusCash += 10;
        }

        if (PlayerPrefs.GetInt("Lev" + (LevelManager.currentLevel + 1)) >= 1) {
            bonusCash += 10;
        }

        if (PlayerPrefs.GetInt("Lev" + (LevelManager.currentLevel + 1)) >= 2) {
            bonusCash += 10;
        }

        if (Destination.isLevelComplete) {
            if (LevelManager.currentLevel < 10) {
                bonusCash += 50;
            } else if (LevelManager.currentLevel >= 10 && LevelManager.currentLevel < 20) {
                bonusCash += 75;
            } else if (LevelManager.currentLevel >= 20 && LevelManager.currentLevel < 30) {
                bonusCash += 100;
            }
        }

        totalCash += bonusCash;
        PlayerPrefs.SetInt("Tcoins", totalCash);
    }

    public void calculateTime() {
        // Ratings by timer against bestTime: at or under it gives 3, within 5 more gives 2, within
        // 10 more gives 1, and beyond that 0. bestTime is zero-based and the key is one-based.
        if (scoreManager.timer <= scoreManager.bestTime[LevelManager.currentLevel]) {
            PlayerPrefs.SetInt("Lev" + (LevelManager.currentLevel + 1), 3);
        } else if (scoreManager.timer > scoreManager.bestTime[LevelManager.currentLevel] && scoreManager.timer <= scoreManager.bestTime[LevelManager.currentLevel] + 5) {
            PlayerPrefs.SetInt("Lev" + (LevelManager.currentLevel + 1), 2);
        } else if (scoreManager.timer > (scoreManager.bestTime[LevelManager.currentLevel] + 5) && scoreManager.timer <= scoreManager.bestTime[LevelManager.currentLevel] + 10) {
            PlayerPrefs.SetInt("Lev" + (LevelManager.currentLevel + 1), 1);
        } else if (scoreManager.timer > scoreManager.bestTime[LevelManager.currentLevel] + 10) {
            PlayerPrefs.SetInt("Lev" + (LevelManager.currentLevel + 1), 0);
        }
    }

    public void showCashStoreMenu() {
        cashObj.SetActive(true);

        if (levcmptObj != null) {
            levcmptObj.SetActive(false);
        } 

        if (levFailedObj != null) {
            levFailedObj.SetActive(false);
        } 
        CashManager.isCashMenu = true;
    }
}
