/*
 * Drives the bike menu buttons, picking behavior from the name of the GameObject this script is
 * on. bikeSelected hides the shown bike model and children 1, 2 and 4 of its UI entry, changes the
 * static BikeSelManager.currentBike, then shows the new bike and sets the arrows. BuyItems spends
 * the static CashManager.totalCash and saves the balance and a purchase flag to PlayerPrefs, or
 * opens the cash panel. bikeSelected relies on Start having found the BikeSelManager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class BikeSelection : MonoBehaviour {
    /// <summary>
    /// Replaced in Start by the first BikeSelManager found in the scene, so an Inspector value here
    /// is overwritten.
    /// </summary>
    public BikeSelManager bikeObjMenu;
    public GameObject cashObj;

    // Use this for initialization
    void Start () {
        // Returns null when no active BikeSelManager exists, and then bikeSelected would throw on
        // its first access.
        bikeObjMenu = FindObjectOfType<BikeSelManager>();
    }

    // Update is called once per frame
    void Update () {
    }

    /// <summary>
    /// The old bike is hidden before currentBike changes because the index is read from that static
    /// field. Choosing the bike already shown hides it and shows it again, so it ends visible.
    /// Example: with currentBike 2, pressing Bike1 hides model 2 and its UI children, sets 0, shows
    /// model 0, and hides the left arrow.
    /// </summary>
    public void bikeSelected() {
        if (gameObject.name == "Bike1") {
            bikeObjMenu.bikesObj[BikeSelManager.currentBike].SetActive(false);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(1).gameObject.SetActive(false);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(2).gameObject.SetActive(false);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(false);

            BikeSelManager.currentBike = 0;
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(1).gameObject.SetActive(true);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(2).gameObject.SetActive(true);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(true);
            bikeObjMenu.bikesObj[BikeSelManager.currentBike].SetActive(true);

            // The first bike gets no left arrow; Bike2 and Bike3 always show both arrows.
            bikeObjMenu.leftObj.SetActive(false);
            bikeObjMenu.rightObj.SetActive(true);
        } else if (gameObject.name == "Bike2") {
            bikeObjMenu.bikesObj[BikeSelManager.currentBike].SetActive(false);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(1).gameObject.SetActive(false);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(2).gameObject.SetActive(false);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(false);
            BikeSelManager.currentBike = 1;
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(1).gameObject.SetActive(true);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(2).gameObject.SetActive(true);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(true);
            bikeObjMenu.bikesObj[BikeSelManager.currentBike].SetActive(true);

            bikeObjMenu.leftObj.SetActive(true);
            bikeObjMenu.rightObj.SetActive(true);
        } else if (gameObject.name == "Bike3") {
            bikeObjMenu.bikesObj[BikeSelManager.currentBike].SetActive(false);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(1).gameObject.SetActive(false);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(2).gameObject.SetActive(false);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(false);
            BikeSelManager.currentBike = 2;
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(1).gameObject.SetActive(true);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(2).gameObject.SetActive(true);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(true);
            bikeObjMenu.bikesObj[BikeSelManager.currentBike].SetActive(true);

            bikeObjMenu.leftObj.SetActive(true);
            bikeObjMenu.rightObj.SetActive(true);
        } else if (gameObject.name == "Bike4") {
            bikeObjMenu.bikesObj[BikeSelManager.currentBike].SetActive(false);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(1).gameObject.SetActive(false);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(2).gameObject.SetActive(false);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(false);
            BikeSelManager.currentBike = 3;
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(1).gameObject.SetActive(true);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(2).gameObject.SetActive(true);
            bikeObjMenu.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(true);
            bikeObjMenu.bikesObj[BikeSelManager.currentBike].SetActive(true);

            // The right arrow is hidden only when the fourth bike is the last.
            bikeObjMenu.leftObj.SetActive(true);
            // Example: with four bike models, index 3 equals Length minus 1, so the arrow is
            // hidden; with five it stays visible.
            bikeObjMenu.rightObj.SetActive(BikeSelManager.currentBike != bikeObjMenu.bikesObj.Length - 1);
        }
    }

    /// <summary>
    /// Prices by button name: Buy2 3000, Buy3 10000, Buy4 8000, Buy5 10000, Buy6 400. The check
    /// uses &gt;=, so exact cash succeeds: 3500 on Buy2 leaves 500. On success select is shown and
    /// this button is hidden so it can't be pressed again; any other name or a short balance falls
    /// through to the cash panel.
    /// </summary>
    public void BuyItems(GameObject select) {
        if (gameObject.name == "Buy2" && CashManager.totalCash >= 3000) {
            select.SetActive(true);
            CashManager.totalCash -= 3000;
            // Saved at once so CashManager.Start reloads the reduced balance after a restart.
            PlayerPrefs.SetInt("Tcoins", CashManager.totalCash);
            if (Social.localUser.authenticated) {
                // Reported only when signed in; the callback ignores the result.
                Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_1", 100.0f, (bool success) => {
                });
            }
            PlayerPrefs.SetInt("Buy2", 1);
            gameObject.SetActive(false);
        } else if (gameObject.name == "Buy3" && CashManager.totalCash >= 10000) {
            select.SetActive(true);
            CashManager.totalCash -= 10000;
            PlayerPrefs.SetInt("Tcoins", CashManager.totalCash);
            PlayerPrefs.SetInt("Buy3", 1);
            if (Social.localUser.authenticated) {
                // Reads the Buy2 flag, so this achievement needs both purchases.
                if (PlayerPrefs.GetInt("Buy2") == 1) {
                    Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_2", 100.0f, (bool success) => {
                    });
                }
            }
            gameObject.SetActive(false);
        } else if (gameObject.name == "Buy4" && CashManager.totalCash >= 8000) {
            select.SetActive(true);
            CashManager.totalCash -= 8000;
            PlayerPrefs.SetInt("Tcoins", CashManager.totalCash);
            PlayerPrefs.SetInt("Buy4", 1);
            gameObject.SetActive(false);
        } else if (gameObject.name == "Buy5" && CashManager.totalCash >= 10000) {
            select.SetActive(true);
            CashManager.totalCash -= 10000;
            PlayerPrefs.SetInt("Tcoins", CashManager.totalCash);
            PlayerPrefs.SetInt("Buy5", 1);
            gameObject.SetActive(false);
        } else if (gameObject.name == "Buy6" && CashManager.totalCash >= 400) {
            select.SetActive(true);
            gameObject.SetActive(false);
        } else {
            cashObj.SetActive(true);
            CashManager.isCashMenu = true;
        }
    }
}
