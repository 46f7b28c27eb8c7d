/*
 * Turns each level button on the select screen into a gate on saved progress, reading the button
 * object's own name as its 1-based level number from "1" to "30". Start runs once per button and
 * hides the button's third child once the saved "LevNo" is greater than that number. LevelToLoad,
 * run by the click, applies the same test. When it passes, it stores the 0-based level in the
 * static LevelManager.currentLevel, shows the loading panel and loads scene 3. For buttons 2 to 30
 * both methods use the same comparison, so a button with its third child hidden is one that loads
 * when clicked.
 */
using UnityEngine;

public class SelectedLevel : MonoBehaviour
{

		public LevelMenu levelmenu;

		/// <summary>
		/// Must be set in the Inspector for every button that can pass its test, because each
		/// successful click activates it before loading.
		/// </summary>
		public FillLod LoadingMenu;
		private AsyncOperation async;


		/// <summary>
		/// The name must match one of these strings exactly, so a button named "05" or "Level 5"
		/// matches no branch and keeps its children as the scene set them. GetChild(2) needs the
		/// button to have at least three children.
		/// </summary>
		void Start ()
		{
				// The test is strict: button "2" needs LevNo of 3 or more. With LevNo 3, only this
				// branch's condition holds among buttons 2 to 30.
				if (this.gameObject.name == "2") {
					if(PlayerPrefs.GetInt ("LevNo") > 2)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "3") {
					// With LevNo 4, buttons 2 and 3 have their third child hidden, and button 4
					// keeps it.
					if(PlayerPrefs.GetInt ("LevNo") > 3)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "4") {
					if(PlayerPrefs.GetInt ("LevNo") > 4)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "5") {
					// GetInt returns 0 for a missing key, so on a fresh save no button from 2
					// upward passes and every third child stays visible.
					if(PlayerPrefs.GetInt ("LevNo") > 5)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "6") {
					if(PlayerPrefs.GetInt ("LevNo") > 6)		
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "7") {
					if(PlayerPrefs.GetInt ("LevNo") > 7)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "8") {
					// Button "1" has no branch here, so its third child is never hidden by this
					// method.
					if(PlayerPrefs.GetInt ("LevNo") > 8)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "9") {
					if(PlayerPrefs.GetInt ("LevNo") > 9)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "10") {
					if(PlayerPrefs.GetInt ("LevNo") > 10)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} 
				else if (this.gameObject.name == "11") {
					// From 11 upward the pattern is the same: button N hides its child once LevNo
					// is at least N + 1.
					if(PlayerPrefs.GetInt ("LevNo") > 11)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "12") {
					if(PlayerPrefs.GetInt ("LevNo") > 12)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "13") {
					if(PlayerPrefs.GetInt ("LevNo") > 13)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "14") {
					if(PlayerPrefs.GetInt ("LevNo") > 14)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "15") {
					// With LevNo 16, buttons 2 through 15 pass; button 16 needs LevNo 17.
					if(PlayerPrefs.GetInt ("LevNo") > 15)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "16") {
					if(PlayerPrefs.GetInt ("LevNo") > 16)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "17") {
					if(PlayerPrefs.GetInt ("LevNo") > 17)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "18") {
					if(PlayerPrefs.GetInt ("LevNo") > 18)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "19") {
					if(PlayerPrefs.GetInt ("LevNo") > 19)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "20") {
					// Button 20 is the last on page 4 of LevelMenu's layout, which LevelMenu
					// selects for LevNo 18–21.
					if(PlayerPrefs.GetInt ("LevNo") > 20)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} 
				else if (this.gameObject.name == "21") {
					if(PlayerPrefs.GetInt ("LevNo") > 21)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "22") {
					if(PlayerPrefs.GetInt ("LevNo") > 22)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "23") {
					if(PlayerPrefs.GetInt ("LevNo") > 23)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "24") {
					if(PlayerPrefs.GetInt ("LevNo") > 24)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "25") {
					if(PlayerPrefs.GetInt ("LevNo") > 25)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "26") {
					// With LevNo 27, button 26 passes here while button 27 does not.
					if(PlayerPrefs.GetInt ("LevNo") > 26)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "27") {
					if(PlayerPrefs.GetInt ("LevNo") > 27)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "28") {
					if(PlayerPrefs.GetInt ("LevNo") > 28)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "29") {
					if(PlayerPrefs.GetInt ("LevNo") > 29)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} else if (this.gameObject.name == "30") {
					// Button 30 needs LevNo of 31 or more, so its child is hidden only past that
					// value.
					if(PlayerPrefs.GetInt ("LevNo") > 30)
						this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				} 
		}

		void Update ()
		{
		}


		/// <summary>
		/// Every branch that passes sets currentLevel to the button number minus one. It activates
		/// LoadingMenu and then calls Application.LoadLevel(3). The static currentLevel outlives
		/// the scene change, and later code reads it: LoadLevel reads "Lev" + (currentLevel + 1)
		/// and SetTextSR shows "Stage " + (currentLevel + 1). If the test fails, the click does
		/// nothing.
		/// </summary>
		public void LevelToLoad ()
		{
				// Level 0 is always playable, even on a fresh save where LevNo reads 0.
				if (this.gameObject.name == "1") {
						LevelManager.currentLevel = 0;
						// The panel is activated before the load call so it is visible while scene
						// 3 loads.
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
				} else if (this.gameObject.name == "2") {
					// With LevNo 2 this click is ignored; with LevNo 3 it sets currentLevel 1 and
					// loads.
					if(PlayerPrefs.GetInt ("LevNo") > 2){
						LevelManager.currentLevel = 1;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "3") {
					if(PlayerPrefs.GetInt ("LevNo") > 3){
						LevelManager.currentLevel = 2;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "4") {
					if(PlayerPrefs.GetInt ("LevNo") > 4){
						// Button 4 stores 3; in the scene that loads, SetTextSR then shows "Stage
						// 4".
						LevelManager.currentLevel = 3;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "5")
				{
					if(PlayerPrefs.GetInt ("LevNo") > 5){
						LevelManager.currentLevel = 4;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					} 
				} else if (this.gameObject.name == "6")
				{
					// Button 6 needs LevNo 7, one more than the value at which LevelMenu first
					// opens on page 1.
					if(PlayerPrefs.GetInt("LevNo") > 6){
						LevelManager.currentLevel = 5;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "7") {
					if(PlayerPrefs.GetInt ("LevNo") > 7){
						LevelManager.currentLevel = 6;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "8") {
					if(PlayerPrefs.GetInt ("LevNo") > 8){
						LevelManager.currentLevel = 7;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "9") {
					if(PlayerPrefs.GetInt ("LevNo") > 9){
						LevelManager.currentLevel = 8;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "10") {
					if(PlayerPrefs.GetInt ("LevNo") > 10){
						// Button 10 stores 9, the highest level that LoadLevel pays the 50
						// completion bonus for.
						LevelManager.currentLevel = 9;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} 
				else if (this.gameObject.name == "11") {
					if(PlayerPrefs.GetInt ("LevNo") > 11){
						// Button 11 stores 10, which moves LoadLevel's completion bonus up to the
						// 75 band.
						LevelManager.currentLevel = 10;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "12") {
					if(PlayerPrefs.GetInt ("LevNo") > 12){
						LevelManager.currentLevel = 11;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "13") {
					if(PlayerPrefs.GetInt ("LevNo") > 13){
						LevelManager.currentLevel = 12;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "14") {
					if(PlayerPrefs.GetInt ("LevNo") > 14){
						LevelManager.currentLevel = 13;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "15") {
					if(PlayerPrefs.GetInt ("LevNo") > 15){
						// For example, LevNo 15 does not open button 15; it needs 16.
						LevelManager.currentLevel = 14;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "16") {
					if(PlayerPrefs.GetInt ("LevNo") > 16){
						LevelManager.currentLevel = 15;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "17") {
					if(PlayerPrefs.GetInt ("LevNo") > 17){
						LevelManager.currentLevel = 16;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "18") {
					if(PlayerPrefs.GetInt ("LevNo") > 18){
						LevelManager.currentLevel = 17;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "19") {
					if(PlayerPrefs.GetInt ("LevNo") > 19){
						LevelManager.currentLevel = 18;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "20") {
					if(PlayerPrefs.GetInt ("LevNo") > 20){
						// Button 20 stores 19, the last level in the 75 completion-bonus band.
						LevelManager.currentLevel = 19;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} 
					else if (this.gameObject.name == "21") {
					if(PlayerPrefs.GetInt ("LevNo") > 21){
						// Button 21 stores 20, the first level in LoadLevel's 100 completion-bonus
						// band.
						LevelManager.currentLevel = 20;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "22") {
					if(PlayerPrefs.GetInt ("LevNo") > 22){
						LevelManager.currentLevel = 21;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "23") {
					if(PlayerPrefs.GetInt ("LevNo") > 23){
						LevelManager.currentLevel = 22;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "24") {
					if(PlayerPrefs.GetInt ("LevNo") > 24){
						LevelManager.currentLevel = 23;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "25") {
					if(PlayerPrefs.GetInt ("LevNo") > 25){
						LevelManager.currentLevel = 24;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "26") {
					if(PlayerPrefs.GetInt ("LevNo") > 26){
						// With LevNo 30, buttons up to 29 load when clicked, and button 30 is
						// still ignored.
						LevelManager.currentLevel = 25;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "27") {
					if(PlayerPrefs.GetInt ("LevNo") > 27){
						LevelManager.currentLevel = 26;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "28") {
					if(PlayerPrefs.GetInt ("LevNo") > 28){
						LevelManager.currentLevel = 27;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "29") {
					if(PlayerPrefs.GetInt ("LevNo") > 29){
						LevelManager.currentLevel = 28;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				} else if (this.gameObject.name == "30") {
					if(PlayerPrefs.GetInt ("LevNo") > 30){
						// The last branch stores 29, the highest level LoadLevel pays a completion
						// bonus for. Names not listed here fall through and do nothing.
						LevelManager.currentLevel = 29;
						LoadingMenu.gameObject.SetActive (true);
						Application.LoadLevel (3);
					}
				}

				
		}

}
