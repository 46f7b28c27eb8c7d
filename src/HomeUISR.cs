/*
 * Shows CashManager.totalCash in the optional cashtext label and refreshes it every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class HomeUISR : MonoBehaviour {


    public Text cashtext;
    void Awake()
    {
    }

    // Use this for initialization
    void Start () {

        if (cashtext != null)
        {
            cashtext.text = string.Empty + CashManager.totalCash;
        }


        Debug.Log("cash:"+ CashManager.totalCash);

        // This load comes after the first write, so the saved "Tcoins" value appears from the next
        // Update.
        CashManager.totalCash = PlayerPrefs.GetInt("Tcoins");
    }
	
	// Update is called once per frame
	void Update () {

        if (cashtext != null)
        {
            cashtext.text = string.Empty + CashManager.totalCash;
        }

        }


    

   

}
