/*
 * Shows 0 to 3 stars for a level from the count saved under "Lev" plus the level number. In scene
 * 2, each level button named by its number sets the three images under its second child. In scene
 * 3, the object sets its own first three children for the level after LevelManager.currentLevel.
 * In both cases the number of images given startSp[1] equals the stored count, and the rest get
 * startSp[0].
 */
using UnityEngine;
using UnityEngine.UI;

public class StarCount : MonoBehaviour
{
    public Sprite[] startSp;

    void Start()
    {
        if (Application.loadedLevel == 2)
        {
            // Looks for the one number from 1 to 30 that equals this object's name. A name outside
            // that range changes nothing.
            for (int a = 1; a <= 30; a++)
            {
                if (gameObject.name == "" + a)
                {
                    // PlayerPrefs.GetInt returns 0 for a level with no saved entry, so such a
                    // level gets startSp[0] on all three images. A count above 3 matches no branch
                    // and leaves the images as they were.
                    if (PlayerPrefs.GetInt("Lev" + a) == 0)
                    {
                        transform.GetChild(1).GetChild(0).gameObject.GetComponent<Image>().sprite = startSp[0];
                        transform.GetChild(1).GetChild(1).gameObject.GetComponent<Image>().sprite = startSp[0];
                        transform.GetChild(1).GetChild(2).gameObject.GetComponent<Image>().sprite = startSp[0];
                    }
                    else if (PlayerPrefs.GetInt("Lev" + a) == 1)
                    {
                        transform.GetChild(1).GetChild(0).gameObject.GetComponent<Image>().sprite = startSp[1];
                        transform.GetChild(1).GetChild(1).gameObject.GetComponent<Image>().sprite = startSp[0];
                        transform.GetChild(1).GetChild(2).gameObject.GetComponent<Image>().sprite = startSp[0];
                    }
                    else if (PlayerPrefs.GetInt("Lev" + a) == 2)
                    {
                        // With a count of 2, the first two images get startSp[1] and the third
                        // gets startSp[0].
                        transform.GetChild(1).GetChild(0).gameObject.GetComponent<Image>().sprite = startSp[1];
                        transform.GetChild(1).GetChild(1).gameObject.GetComponent<Image>().sprite = startSp[1];
                        transform.GetChild(1).GetChild(2).gameObject.GetComponent<Image>().sprite = startSp[0];
                    }
                    else if (PlayerPrefs.GetInt("Lev" + a) == 3)
                    {
                        transform.GetChild(1).GetChild(0).gameObject.GetComponent<Image>().sprite = startSp[1];
                        transform.GetChild(1).GetChild(1).gameObject.GetComponent<Image>().sprite = startSp[1];
                        transform.GetChild(1).GetChild(2).gameObject.GetComponent<Image>().sprite = startSp[1];
                    }

                }
            }

        }
        else if (Application.loadedLevel == 3)
        {
            // Reads the entry one above currentLevel, so a currentLevel of 0 shows the stars saved
            // under "Lev1". Here the images are direct children of this object, not under
            // GetChild(1).
            if (PlayerPrefs.GetInt("Lev" + (LevelManager.currentLevel + 1)) == 3)
            {
                transform.GetChild(0).gameObject.GetComponent<Image>().sprite = startSp[1];
                transform.GetChild(1).gameObject.GetComponent<Image>().sprite = startSp[1];
                transform.GetChild(2).gameObject.GetComponent<Image>().sprite = startSp[1];
            }
            else if (PlayerPrefs.GetInt("Lev" + (LevelManager.currentLevel + 1)) == 2)
            {
                transform.GetChild(0).gameObject.GetComponent<Image>().sprite = startSp[1];
                transform.GetChild(1).gameObject.GetComponent<Image>().sprite = startSp[1];
                transform.GetChild(2).gameObject.GetComponent<Image>().sprite = startSp[0];
            }
            else if (PlayerPrefs.GetInt("Lev" + (LevelManager.currentLevel + 1)) == 1)
            {
                transform.GetChild(0).gameObject.GetComponent<Image>().sprite = startSp[1];
                transform.GetChild(1).gameObject.GetComponent<Image>().sprite = startSp[0];
                transform.GetChild(2).gameObject.GetComponent<Image>().sprite = startSp[0];
            }
            else if (PlayerPrefs.GetInt("Lev" + (LevelManager.currentLevel + 1)) == 0)
            {
                transform.GetChild(0).gameObject.GetComponent<Image>().sprite = startSp[0];
                transform.GetChild(1).gameObject.GetComponent<Image>().sprite = startSp[0];
                transform.GetChild(2).gameObject.GetComponent<Image>().sprite = startSp[0];
            }
        }

    }
}
