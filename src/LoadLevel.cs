/*
 * Fills in the end-of-stage reward panel. It shows the star count saved under "Lev" +
 * (currentLevel + 1), writes a label for each earned reward and sums the amounts into totalBonus.
 * Start sets the labels and adds to totalBonus once. Update writes the same labels every frame and
 * puts the sum in levcp[4], but never adds to it, so the total is fixed once Start has run. Each
 * load method sets Time.timeScale back to 1 first, so the next scene does not start paused.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadLevel : MonoBehaviour
{
		public Text[] levcp;

		public GameObject[] stars;
		int totalBonus = 0;


		void Start ()
		{	

				// The key is 1-based: currentLevel 4 reads "Lev5". A saved value outside 0–3
				// leaves the stars as the scene set them.
				if (PlayerPrefs.GetInt ("Lev" + (LevelManager.currentLevel + 1)) == 3) {
						stars [0].SetActive (true);
						stars [1].SetActive (true);
						stars [2].SetActive (true);
				} else if (PlayerPrefs.GetInt ("Lev" + (LevelManager.currentLevel + 1)) == 2) {
						stars [0].SetActive (true);
						stars [1].SetActive (true);
						stars [2].SetActive (false);
				} else if (PlayerPrefs.GetInt ("Lev" + (LevelManager.currentLevel + 1)) == 1) {
						stars [0].SetActive (true);
						stars [1].SetActive (false);
						stars [2].SetActive (false);
				} else if (PlayerPrefs.GetInt ("Lev" + (LevelManager.currentLevel + 1)) == 0) {
						stars [0].SetActive (false);
						stars [1].SetActive (false);
						stars [2].SetActive (false);
				}
			
				// 10 is awarded when CashManager.isNosUsed is false, 10 more for at least one star
				// and 10 more for at least two.
				if (!CashManager.isNosUsed) {
						levcp [0].text = "$ 10";
						totalBonus += 10;
				} else {
				}

				if (PlayerPrefs.GetInt ("Lev" + (LevelManager.currentLevel + 1)) >= 1) {
						levcp [2].text = "$ 10";
						totalBonus += 10;
				} else {
				}

				if (PlayerPrefs.GetInt ("Lev" + (LevelManager.currentLevel + 1)) >= 2) {
						levcp [1].text = "$ 10";
						totalBonus += 10;
				} else {
				}

				// The completion bonus depends on currentLevel in bands of ten: 0–9 gives 50,
				// 10–19 gives 75 and 20–29 gives 100; 30 or above adds nothing. For example, level
				// 12 with two stars and NOS unused gives 10+10+10+75 = 105.
				if (Destination.isLevelComplete) {
						if (LevelManager.currentLevel < 10) {
								levcp [3].text = "$ 50";
								totalBonus += 50;
						} else if (LevelManager.currentLevel >= 10 && LevelManager.currentLevel < 20) {
								levcp [3].text = "$ 75";
								totalBonus += 75;
						} else if (LevelManager.currentLevel >= 20 && LevelManager.currentLevel < 30) {
								levcp [3].text = "$ 100";
								totalBonus += 100;
						}
				}

				

				
		}

		void Update ()
		{
				if (!CashManager.isNosUsed) {
						levcp [0].text = "$ 10";
				} else {
				}

				if (PlayerPrefs.GetInt ("Lev" + (LevelManager.currentLevel + 1)) >= 1) {
						levcp [2].text = "$ 10";
				} else {
				}

				if (PlayerPrefs.GetInt ("Lev" + (LevelManager.currentLevel + 1)) >= 2) {
						levcp [1].text = "$ 10";
				} else {
				}
				if (Destination.isLevelComplete) {
						if (LevelManager.currentLevel < 10) {
								levcp [3].text = "$ 50";
						} else if (LevelManager.currentLevel >= 10 && LevelManager.currentLevel < 20) {
								levcp [3].text = "$ 75";
						} else if (LevelManager.currentLevel >= 20 && LevelManager.currentLevel < 30) {
								levcp [3].text = "$ 100";
						}
				}

				// Only Update writes the total, so that label stays unset until the first frame
				// after Start.
				levcp [4].text = "$ " + totalBonus;
		}

		public void LoadLev (int index)
		{	
				Time.timeScale = 1;
				Application.LoadLevel (index);
		}

		/// <summary>
		/// Shows the loading screen, then reloads the scene that is already loaded
		/// (Application.loadedLevel).
		/// </summary>
		public void LoadScene (int index)
		{
				Time.timeScale = 1;
				LoadingScreen46.show ();
				Application.LoadLevel (Application.loadedLevel);
		}

		public void LoadNextLev ()
		{
				Time.timeScale = 1;
				// Loads the scene with the next build index after the current one.
				Application.LoadLevel (Application.loadedLevel + 1);
		}

}
