/*
 * Runs the vehicle selection screen. Start swaps the two locked button images for unlocked ones
 * once the saved best score passes 200 or 500; Dashboad writes that score under "BScore". Start
 * also stops the tagged music when SoundManager's flag says sound is off. Escape closes the cash
 * store if CashManager marks it open, and otherwise returns to scene 0. Each LoadBike handler
 * stores a vehicle index for BikeSelManager and loads the scene index passed by its button.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarLoading : MonoBehaviour {

    public Sprite[] bikes;
    public Button carBlue,carYello;
    public GameObject cashstoreObj;
    void Awake()
    {
        if (SoundManager.isGameSoundOff)
        {
            GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().Stop();
        }
    }
	// Use this for initialization
	void Start () {
        // PlayerPrefs.GetFloat gives 0 when no score is saved, so both images keep their editor
        // sprites. A score of 300 swaps only carBlue, and 600 swaps both.
        if (PlayerPrefs.GetFloat("BScore") > 200)
        {
            carBlue.image.sprite =bikes[0];
        }
        if (PlayerPrefs.GetFloat("BScore") > 500)
        {
            carYello.image.sprite = bikes[1];
        }
        if (SoundManager.isGameSoundOff)
        {
            GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().Stop();
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyUp("escape"))
        {
            if (cashstoreObj != null && CashManager.isCashMenu == true)
            {
                cashstoreObj.SetActive(false);
                CashManager.isCashMenu = false;
            }
            else
            {
                Application.LoadLevel(0);
            }

        }
    }
    public void LoadBike1(int index)
    {
        // Puts time back to normal speed before the load, so the next scene never starts slowed or
        // stopped. The stored index runs from 0 in LoadBike1 to 4 in LoadBike5.
        Time.timeScale = 1f;
        BikeSelManager.currentBike = 0;
        Application.LoadLevel(index);
    }
    public void LoadBike2(int index)
    {
        Time.timeScale = 1f;
        BikeSelManager.currentBike = 1;
        Application.LoadLevel(index);
    }
    public void LoadBike3(int index)
    {
        Time.timeScale = 1f;
        BikeSelManager.currentBike = 2;
        Application.LoadLevel(index);
    }
    public void LoadBike4(int index)
    {
        Time.timeScale = 1f;
        BikeSelManager.currentBike = 3;
        Application.LoadLevel(index);
    }
    public void LoadBike5(int index)
    {
        Time.timeScale = 1f;
        BikeSelManager.currentBike = 4;
        Application.LoadLevel(index);
    }
}
