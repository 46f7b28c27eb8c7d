/*
 * Swaps vehicle buttons to their unlocked art. Start takes the SwipeLevels on the object named
 * "VehiclePanel" and calls LoadScene2. LoadScene2 matches this button's name against CAR1 to CAR30
 * and, when the saved "LevNo" is high enough, sets the button image to the matching entry of
 * buttonImg. Otherwise the button keeps the sprite set in the editor.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextShowSR : MonoBehaviour {
    /// <summary>
    /// Start overwrites this with its lookup, so any value assigned in the inspector is replaced.
    /// </summary>
    public SwipeLevels AllLevels;
	// Use this for initialization
	void Start () {
        // Must run before LoadScene2, since every branch but a failed match reads buttonImg
        // through AllLevels.
        AllLevels = GameObject.Find("VehiclePanel").GetComponent<SwipeLevels>();
        LoadScene2();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Sets the sprite at most once per call and never puts a locked sprite back. Calling it again
    /// after LevNo grows can only add unlocks.
    /// </summary>
    public void LoadScene2()
    {
        // CAR1 has no LevNo check and always gets buttonImg[0].
        if (this.gameObject.name == "CAR1")
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[0];
        }
        else if (this.gameObject.name == "CAR2"&&PlayerPrefs.GetInt("LevNo")>2)
        {
            // Button CARn, for n from 2 to 30, takes buttonImg[n - 1] only when LevNo is greater
            // than n. With LevNo 4, CAR2 and CAR3 unlock and CAR4 waits for 5. PlayerPrefs.GetInt
            // returns 0 when LevNo was never saved, so then only CAR1 changes.
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[1];
        }
        else if (this.gameObject.name == "CAR3" && PlayerPrefs.GetInt("LevNo") > 3)
        {
            // A name matches at most one branch. When that branch's LevNo check fails, every later
            // condition fails on the name, and the image stays as it was.
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[2];
        }
        else if (this.gameObject.name == "CAR4" && PlayerPrefs.GetInt("LevNo") > 4)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[3];
        }
        else if (this.gameObject.name == "CAR5" && PlayerPrefs.GetInt("LevNo") > 5)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[4];
        }
        else if (this.gameObject.name == "CAR6" && PlayerPrefs.GetInt("LevNo") > 6)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[5];
        }
        else if (this.gameObject.name == "CAR7" && PlayerPrefs.GetInt("LevNo") > 7)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[6];
        }
        else if (this.gameObject.name == "CAR8" && PlayerPrefs.GetInt("LevNo") > 8)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[7];
        }
        else if (this.gameObject.name == "CAR9" && PlayerPrefs.GetInt("LevNo") > 9)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[8];
        }
        else if (this.gameObject.name == "CAR10" && PlayerPrefs.GetInt("LevNo") > 10)
        {
            // CAR10 needs a LevNo of 11 or more and reads the tenth entry, index 9.
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[9];
        }
        else if (this.gameObject.name == "CAR11" && PlayerPrefs.GetInt("LevNo") > 11)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[10];
        }
        else if (this.gameObject.name == "CAR12" && PlayerPrefs.GetInt("LevNo") > 12)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[11];
        }
        else if (this.gameObject.name == "CAR13" && PlayerPrefs.GetInt("LevNo") > 13)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[12];
        }
        else if (this.gameObject.name == "CAR14" && PlayerPrefs.GetInt("LevNo") > 14)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[13];
        }
        else if (this.gameObject.name == "CAR15" && PlayerPrefs.GetInt("LevNo") > 15)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[14];
        }
        else if (this.gameObject.name == "CAR16" && PlayerPrefs.GetInt("LevNo") > 16)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[15];
        }
        else if (this.gameObject.name == "CAR17" && PlayerPrefs.GetInt("LevNo") > 17)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[16];
        }
        else if (this.gameObject.name == "CAR18" && PlayerPrefs.GetInt("LevNo") > 18)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[17];
        }
        else if (this.gameObject.name == "CAR19" && PlayerPrefs.GetInt("LevNo") > 19)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[18];
        }
        else if (this.gameObject.name == "CAR20" && PlayerPrefs.GetInt("LevNo") > 20)
        {
            // CAR20 needs a LevNo of 21 or more and reads index 19.
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[19];
        }
        else if (this.gameObject.name == "CAR21" && PlayerPrefs.GetInt("LevNo") > 21)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[20];
        }
        else if (this.gameObject.name == "CAR22" && PlayerPrefs.GetInt("LevNo") > 22)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[21];
        }
        else if (this.gameObject.name == "CAR23" && PlayerPrefs.GetInt("LevNo") > 23)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[22];
        }
        else if (this.gameObject.name == "CAR24" && PlayerPrefs.GetInt("LevNo") > 24)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[23];
        }
        else if (this.gameObject.name == "CAR25" && PlayerPrefs.GetInt("LevNo") > 25)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[24];
        }
        else if (this.gameObject.name == "CAR26" && PlayerPrefs.GetInt("LevNo") > 26)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[25];
        }
        else if (this.gameObject.name == "CAR27" && PlayerPrefs.GetInt("LevNo") > 27)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[26];
        }
        else if (this.gameObject.name == "CAR28" && PlayerPrefs.GetInt("LevNo") > 28)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[27];
        }
        else if (this.gameObject.name == "CAR29" && PlayerPrefs.GetInt("LevNo") > 29)
        {
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[28];
        }
        else if (this.gameObject.name == "CAR30" && PlayerPrefs.GetInt("LevNo") > 30)
        {
            // CAR30 needs a LevNo of 31 or more and reads index 29. For this branch, buttonImg
            // needs at least 30 entries.
            this.gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[29];
        }
    }
    

}
