/*
 * Shows one page of a paged level-select menu at a time and lets buttons step through the pages.
 * Start stops the music on the object tagged "Music" when SoundManager.isGameSoundOff is set, and
 * greets the saved player name. It then picks the starting page from the saved "LevNo", hides
 * every page and shows only that one. NextLev and PrevLev keep one page active and hide Nextbtn or
 * Prevbtn at the ends, pages 7 and 0. Escape first closes an open cash store; otherwise it loads
 * scene 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelMenu : MonoBehaviour
{
		public GameObject[] levelmenu;
		public int LevelCounter;
		public GameObject Nextbtn;
		public GameObject Prevbtn;
		public GameObject LeftObj;
		public GameObject LoadingText;

		public GameObject cashstoreObj;
		public Text loginname;

		void Start ()
		{
				if (SoundManager.isGameSoundOff) {
						GameObject.FindGameObjectWithTag ("Music").GetComponent<AudioSource> ().Stop ();
				}

				// GetString returns an empty string for a missing key, so a player with no saved
				// name sees the guest greeting.
				if (PlayerPrefs.GetString ("name") == string.Empty)
						loginname.text = "Welcome Guest";
				else
						loginname.text = PlayerPrefs.GetString ("name");

				// Below 6 the first page is shown; after that each band covers four values. For
				// example, LevNo 12 falls in 10–13, which gives page 2. Every page past the first
				// also turns on LeftObj.
				if (PlayerPrefs.GetInt ("LevNo") < 6) {
						LevelCounter = 0;
				} else if (PlayerPrefs.GetInt ("LevNo") >= 6 && PlayerPrefs.GetInt ("LevNo") < 10) {
						LevelCounter = 1;
						if (LeftObj != null)
								LeftObj.SetActive (true);
				} else if (PlayerPrefs.GetInt ("LevNo") >= 10 && PlayerPrefs.GetInt ("LevNo") < 14) {
						LevelCounter = 2;
						if (LeftObj != null)
								LeftObj.SetActive (true);
				} else if (PlayerPrefs.GetInt ("LevNo") >= 14 && PlayerPrefs.GetInt ("LevNo") < 18) {
						LevelCounter = 3;
						if (LeftObj != null)
								LeftObj.SetActive (true);
				} else if (PlayerPrefs.GetInt ("LevNo") >= 18 && PlayerPrefs.GetInt ("LevNo") < 22) {
						LevelCounter = 4;
						if (LeftObj != null)
								LeftObj.SetActive (true);
				} else if (PlayerPrefs.GetInt ("LevNo") >= 22 && PlayerPrefs.GetInt ("LevNo") < 26) {
						LevelCounter = 5;
						if (LeftObj != null)
								LeftObj.SetActive (true);
				} else if (PlayerPrefs.GetInt ("LevNo") >= 26 && PlayerPrefs.GetInt ("LevNo") < 30) {
						LevelCounter = 6;
						if (LeftObj != null)
								LeftObj.SetActive (true);
				} else if (PlayerPrefs.GetInt ("LevNo") >= 30 && PlayerPrefs.GetInt ("LevNo") < 34) {
						LevelCounter = 7;
						if (LeftObj != null)
								LeftObj.SetActive (true);
				}

				for (int i = 0; i < levelmenu.Length; i++) {
						levelmenu [i].SetActive (false);
				}
			
				// levelmenu needs at least LevelCounter + 1 entries, or this index is out of
				// range.
				levelmenu [LevelCounter].SetActive (true);
		}

		void Update ()
		{
				if (Input.GetKeyUp ("escape")) {
						// Clearing the shared CashManager flag here means the next escape press
						// leaves the menu instead of trying to close the store again.
						if (cashstoreObj != null && CashManager.isCashMenu) {
								cashstoreObj.SetActive (false);
								CashManager.isCashMenu = false;
						} else
								Application.LoadLevel (1);
				}
		}

		public void NextLev ()
		{
				// The limit 7 matches the highest page Start can choose, so levelmenu needs at
				// least eight entries.
				if (LevelCounter < 7) {
						levelmenu [LevelCounter].SetActive (false);
						LevelCounter++;
						levelmenu [LevelCounter].SetActive (true);
						if (LevelCounter == 7)
								Nextbtn.SetActive (false);
						Prevbtn.SetActive (true);
				}
		}
		public void PrevLev ()
		{
				if (LevelCounter > 0) {
						levelmenu [LevelCounter].SetActive (false);
						LevelCounter--;
						levelmenu [LevelCounter].SetActive (true);
						if (LevelCounter == 0) {
								Prevbtn.SetActive (false);
						} 
						Nextbtn.SetActive (true);
				}
}
}
