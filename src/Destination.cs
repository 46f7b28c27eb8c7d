/*
 * Ends a level. When the player enters this trigger, it stops the vehicle, raises the shared
 * isLevelComplete flag and raises the saved "LevNo". Update then waits 0.8 s before calling
 * CashManager.CashMenu and showing levComObj. Both steps are skipped while BlastSr.isBlastplayer
 * is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class Destination : MonoBehaviour {

    public GameObject levComObj;
    public static bool isLevelComplete;
    float counter;
    CashManager cashmnObj;

	void Start () {

        counter = 0;
        cashmnObj = FindObjectOfType<CashManager>();
    }
	
	void Update () {

       
        if (isLevelComplete && !BlastSr.isBlastplayer)
        {
           
            // Counter is never reset, so the delay only applies before the first showing; at 60
            // fps it passes 0.8 after about 48 frames.
            counter += Time.deltaTime;
            if (counter > 0.8f && !levComObj.activeSelf)
            {
                
                isLevelComplete = true;
                if (levComObj != null)
                {
                    cashmnObj.CashMenu();
                    levComObj.SetActive(true);
                    if (PlayerPrefs.GetInt("LevNo") < (LevelManager.currentLevel + 3))
                    {
                        PlayerPrefs.SetInt("LevNo", LevelManager.currentLevel + 3);
                    }
                }

            }

        }

        

	}

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("in kenamatic state");
        if (!BlastSr.isBlastplayer && !PauseMenu.isPauseMenu)
        {
            // The velocity is cleared on the Rigidbody of the collider's grandparent, so the
            // collider must sit two levels below that body.
            other.gameObject.transform.parent.parent.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
            isLevelComplete = true;
            if (PlayerPrefs.GetInt("LevNo") < (LevelManager.currentLevel + 3))
            {
                PlayerPrefs.SetInt("LevNo", LevelManager.currentLevel + 3);
            }

        }


    }
    

}
