/*
 * Drives the power bar image. In build scene 3 the bar starts full and drains while FillNOS is
 * set; in other scenes it starts empty and refills.
 */
using UnityEngine;
using UnityEngine.UI;
public class FillPower : MonoBehaviour {


    public Image power1Fill;
    RCC_CarControllerV3 bikecontrol;
    public static bool FillNOS;

	// Use this for initialization
	void Start () {
        if (Application.loadedLevel == 3)
        {
            power1Fill.fillAmount = 1f;
        }
        else {
            power1Fill.fillAmount = 0f;
        }

        bikecontrol= FindObjectOfType<RCC_CarControllerV3>();

    }
	
	// Update is called once per frame
	void Update () {

        if (Application.loadedLevel == 3)
        {
         if (power1Fill.fillAmount > 0f && FillNOS)
            {
                // Drains a tenth per second, so a full bar empties in about 10 s.
                power1Fill.fillAmount -= Time.deltaTime / 10;
            }
        }
        else
        {
            if (power1Fill.fillAmount < 1f)
            {
                // Refills one unit per second, so the bar is full after about 1 s.
                power1Fill.fillAmount += Time.deltaTime;
            }
        }

    }
}
