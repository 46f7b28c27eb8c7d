/*
 * Sets up and runs one level of a vehicle stunt scene. Awake spawns the vehicle prefab chosen by
 * BikeSelManager.currentBike. Start then places the track, player, goals, audience and fire or
 * water hazards using per-level arrays indexed by the static currentLevel. Update drives the
 * speedometer, Escape-key menus, vehicle sound requests and the audience sound timer. The button
 * methods reset shared static flags and reload the loaded scene, so Awake and Start run again
 * while statics such as currentLevel and retryCountr carry over.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;



/// <summary>
/// Awake must run before Start: go is created in Awake and read in Start, so every spawned prefab
/// needs an RCC_CarControllerV3 and an AudioSource.
/// </summary>
public class LevelManager : MonoBehaviour {

	//platforms postion
	public GameObject[] TrackPos;
	//player postion
	public Transform[] PlayerPos;
	//target postion
	public Transform[] targetPos;
	//destination platform postion
	public Transform[] DestPos;
	//finish platform postion 
	public Transform[] FinishPos;

	/// <summary>
	/// These are single scene objects. Each Start moves them onto the transform at index
	/// currentLevel in targetPos, DestPos and FinishPos.
	/// </summary>
	public Transform TargetObj;
	public Transform DestObj;
	public Transform FinishObj;
	//blower fx position
	public Transform[] waterFxPos;
	//fire position
	public Transform FirePos;
	//fire ring position
	public Transform RingFirePos;

	//obj
	public Transform[] WaterObj;
	/// <summary>
	/// There is one instance of each. Start hides both, then for some levels moves one onto a child
	/// of FirePos or RingFirePos and shows it.
	/// </summary>
	public Transform FireObj;
	public Transform RingFireObj;

	//current level value
	public static int currentLevel;

	//player
	public Transform PlayerObj;

	//Audience list
	public Transform audieList1;
	/// <summary>
	/// audieList1 and audieList2 always move together to the same child index of audiePos1 and
	/// audiePos2.
	/// </summary>
	public Transform audieList2;

	//spedometer 
	public Text spedometer;
	/// <summary>
	/// Set in Start from the spawned go and read every frame by Update for the speedometer.
	/// </summary>
	private RCC_CarControllerV3 bikecontrol;

	/// <summary>
	/// These panels are toggled by the Escape handling and the level buttons. FixedUpdate checks
	/// levcmptObj, levFailedObj and pauseObj to decide when to silence audio.
	/// </summary>
	public GameObject pauseObj; 
	public GameObject soundObj;
	public GameObject cashObj;
	public GameObject levcmptObj;
	public GameObject levFailedObj;


	//Input
	public Image accelObj;
	public Image TouchObj;
	/// <summary>
	/// The sprites are used in pairs: when the accelerometer is in use, accelObj gets 1 and
	/// TouchObj gets 2; otherwise accelObj gets 0 and TouchObj gets 3.
	/// </summary>
	public Sprite[] inputsp;
	public GameObject[] inputBtns;
	//Audience Sound
	public GameObject audienceSound;
	//player position on track
	public Transform audiePos1;
	public Transform audiePos2;
	/// <summary>
	/// Seconds counted in Update after the level is complete. It is an instance field, so it starts
	/// at 0 on each scene load.
	/// </summary>
	private float countAuSound;
	/// <summary>
	/// Static, so the count survives the scene reload in ReloadLev.
	/// </summary>
	public static int retryCountr;
	GameObject go;

	/// <summary>
	/// ReloadLev and NextLev show this before reloading, and Start hides it once the level is
	/// placed.
	/// </summary>
	public GameObject LoadingPage;

	/// <summary>
	/// Hidden for bike 0 and shown for every other bike. Both uses check for null because it may be
	/// left unassigned.
	/// </summary>
	public GameObject NosObj;
	/// <summary>
	/// Start overwrites this field with FindObjectOfType, so any Inspector value is replaced.
	/// </summary>
	public UnityAdsExample unityadsObj;




	// Use this for initialization
	void Awake () {
		// Maps currentBike to a Resources prefab and an RCC behavior preset: 0 gives Car1/Custom,
		// 1 gives Car2/Simulator, 2 gives Car3/Custom, 3 gives Car4/Drift, and 4 or more gives
		// Car5/Fun. For example, currentBike 7 loads Car5.
		if (BikeSelManager.currentBike == 0) {
			go = (GameObject)Instantiate (Resources.Load ("Car1"));
			RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
		} else if (BikeSelManager.currentBike == 1) {
			go = (GameObject)Instantiate (Resources.Load ("Car2"));
			RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Simulator;
		} else if (BikeSelManager.currentBike == 2) {
			go = (GameObject)Instantiate (Resources.Load ("Car3"));
			RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Custom;
		} else if (BikeSelManager.currentBike == 3) {
			go = (GameObject)Instantiate (Resources.Load ("Car4"));
			RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Drift;
		} else if (BikeSelManager.currentBike >= 4) {
			go = (GameObject)Instantiate (Resources.Load ("Car5"));
			RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.Fun;
		}
		CashManager.isNosUsed = false;
		// Audio stays paused while the level is set up. Start unpauses it at the end, and the
		// reload buttons pause it again before loading.
		AudioListener.pause = true;
		Debug.Log ("bikeindex : " + BikeSelManager.currentBike);
	}

	void Start () {	
		// ReloadLev and NextLev call ShowDefaultAd on this, so a UnityAdsExample has to be found
		// in the scene.
		unityadsObj = FindObjectOfType<UnityAdsExample>();
		if (BikeSelManager.currentBike == 0) {
			
			if (NosObj != null) {
				NosObj.SetActive (false);
			}
		} else {
			if (NosObj != null) {
				NosObj.SetActive (true);
			}
		}
		//playerControl 
		bikecontrol = this.go.GetComponent<RCC_CarControllerV3> ();
		PlayerObj = FindObjectOfType<RCC_CarControllerV3> ().transform;
		// Applied from the current flag here, then applied again below after the flag is reloaded
		// from PlayerPrefs.
		RCC_Settings.Instance.useAccelerometerForSteering = HomeButton.isUseAccelometer;
		// The vehicle sound stays off when it was turned off before the level started.
		if (SoundManager.isVehicleSoundOff) {
			go.GetComponent<AudioSource> ().Stop ();
		}
		//waterFx intialization
		for (int i = 0; i < WaterObj.Length; i++) {
			WaterObj [i].position = waterFxPos [i].position;
			WaterObj [i].gameObject.SetActive (false);
		}
		//Fire Intialization
		FireObj.gameObject.SetActive (false);
		RingFireObj.gameObject.SetActive (false);

		//Track
		for (int i = 0; i < TrackPos.Length; i++) {
			TrackPos [i].SetActive (false);
		}
		TrackPos[currentLevel].SetActive(true);

	

		//player 

		PlayerObj.position=PlayerPos[currentLevel].position;
		// The rotation is rebuilt from the spawn marker's Euler angles, so the car faces the same
		// way as the marker.
		PlayerObj.rotation=Quaternion.Euler(PlayerPos[currentLevel].transform.eulerAngles.x,PlayerPos[currentLevel].transform.eulerAngles.y,PlayerPos[currentLevel].transform.eulerAngles.z);

		//target 
		TargetObj.position=targetPos[currentLevel].position;
		TargetObj.rotation=Quaternion.Euler(targetPos[currentLevel].transform.eulerAngles.x,targetPos[currentLevel].transform.eulerAngles.y,targetPos[currentLevel].transform.eulerAngles.z);

		//destination 
		DestObj.position=DestPos[currentLevel].position;
		DestObj.rotation=Quaternion.Euler(DestPos[currentLevel].transform.eulerAngles.x,DestPos[currentLevel].transform.eulerAngles.y,DestPos[currentLevel].transform.eulerAngles.z);

		//Finish
		FinishObj.position=FinishPos[currentLevel].position;
		FinishObj.rotation=Quaternion.Euler(FinishPos[currentLevel].transform.eulerAngles.x,FinishPos[currentLevel].transform.eulerAngles.y,FinishPos[currentLevel].transform.eulerAngles.z);



		//Audience
		if (currentLevel == 0 || currentLevel == 2 || currentLevel == 11 || currentLevel == 18 || currentLevel == 20 || currentLevel == 8) {
			
			//Audience Right
			audieList1.position = audiePos1.GetChild (0).position;
			audieList2.position = audiePos2.GetChild (0).position;
			audieList1.rotation = Quaternion.Euler (0, audiePos1.GetChild (0).eulerAngles.y, 0);
			audieList2.rotation = Quaternion.Euler (0, audiePos2.GetChild (0).eulerAngles.y, 0);
		} else if (currentLevel == 1) {
			//Audience Right up
			audieList1.position = audiePos1.GetChild (5).position;
			audieList2.position = audiePos2.GetChild (5).position;
			audieList1.rotation = Quaternion.Euler (0, audiePos1.GetChild (5).eulerAngles.y, 0);
			audieList2.rotation = Quaternion.Euler (0, audiePos2.GetChild (5).eulerAngles.y, 0);

		} else if (currentLevel == 6) {
			//Audience Right up
			audieList1.position = audiePos1.GetChild (4).position;
			audieList2.position = audiePos2.GetChild (4).position;
			audieList1.rotation = Quaternion.Euler (0, audiePos1.GetChild (4).eulerAngles.y, 0);
			audieList2.rotation = Quaternion.Euler (0, audiePos2.GetChild (4).eulerAngles.y, 0);

		}else if (currentLevel==22 ) {
			audieList1.position = audiePos1.GetChild (8).position;
			audieList2.position = audiePos2.GetChild (8).position;
			audieList1.rotation = Quaternion.Euler (0, audiePos1.GetChild (8).eulerAngles.y, 0);
			audieList2.rotation = Quaternion.Euler (0, audiePos2.GetChild (8).eulerAngles.y, 0);
		} else if (currentLevel == 4 || currentLevel == 5) {
			//Audience Right
			audieList1.position = audiePos1.GetChild (6).position;
			audieList2.position = audiePos2.GetChild (6).position;
			audieList1.rotation = Quaternion.Euler (0, audiePos1.GetChild (6).eulerAngles.y, 0);
			audieList2.rotation = Quaternion.Euler (0, audiePos2.GetChild (6).eulerAngles.y, 0);
		} else if (currentLevel == 12 || currentLevel == 23) {
			audieList1.position = audiePos1.GetChild (1).position;
			audieList2.position = audiePos2.GetChild (1).position;
			audieList1.rotation = Quaternion.Euler (0, audiePos1.GetChild (1).eulerAngles.y, 0);
			audieList2.rotation = Quaternion.Euler (0, audiePos2.GetChild (1).eulerAngles.y, 0);
		} else if (currentLevel == 7 || currentLevel == 16 || currentLevel == 28) {
			//Audience Left
			audieList1.position = audiePos1.GetChild (2).position;
			audieList2.position = audiePos2.GetChild (2).position;
			audieList1.rotation = Quaternion.Euler (0, audiePos1.GetChild (2).eulerAngles.y, 0);
			audieList2.rotation = Quaternion.Euler (0, audiePos2.GetChild (2).eulerAngles.y, 0);
		}else if (currentLevel == 19 || currentLevel == 15 || currentLevel == 25 || currentLevel == 24 || currentLevel==26 ||
			currentLevel==9 || currentLevel==21 || currentLevel==13 || currentLevel==3) {
			//Audience Left
			audieList1.position = audiePos1.GetChild (3).position;
			audieList2.position = audiePos2.GetChild (3).position;
			audieList1.rotation = Quaternion.Euler (0, audiePos1.GetChild (3).eulerAngles.y, 0);
			audieList2.rotation = Quaternion.Euler (0, audiePos2.GetChild (3).eulerAngles.y, 0);
		} else if (currentLevel == 10 || currentLevel == 29 || currentLevel == 27 || currentLevel==14 || currentLevel==17) {
			audieList1.position = audiePos1.GetChild (7).position;
			audieList2.position = audiePos2.GetChild (7).position;

			audieList1.rotation = Quaternion.Euler (0, audiePos1.GetChild (7).eulerAngles.y, 0);
			audieList2.rotation = Quaternion.Euler (0, audiePos2.GetChild (7).eulerAngles.y, 0);
		}
		//moving blower
		if (currentLevel == 2) {
			WaterObj [0].position = waterFxPos [0].GetChild (0).position;
			WaterObj [1].position = waterFxPos [0].GetChild (1).position;

			WaterObj [0].localScale = waterFxPos [0].GetChild (0).localScale;
			// += adds the marker's scale to the object's own. For example, (1,1,1) plus a marker
			// of (2,2,2) gives (3,3,3). WaterObj[0] on the line above takes the marker's scale
			// directly instead.
			WaterObj [1].localScale += waterFxPos [0].GetChild (1).localScale;
			WaterObj [0].gameObject.SetActive (true);
			WaterObj [1].gameObject.SetActive (true);

		} else if (currentLevel == 3) {
		
			FireObj.position = FirePos.GetChild (0).position;
			FireObj.gameObject.SetActive (true);
		
		} else if (currentLevel == 5) {
			FireObj.position = FirePos.GetChild (1).position;
			FireObj.gameObject.SetActive (true);



		} else if (currentLevel == 6) {
			// Level 6 uses both fire kinds: FirePos child 2 and RingFirePos child 0.
			FireObj.position = FirePos.GetChild (2).position;
			RingFireObj.position = RingFirePos.GetChild (0).position;
			RingFireObj.localScale += RingFirePos.GetChild (0).localScale;
			FireObj.gameObject.SetActive (true);
			RingFireObj.gameObject.SetActive (true);
		} else if (currentLevel == 7) {
			WaterObj [0].position = waterFxPos [1].GetChild (0).position;
			WaterObj [1].position = waterFxPos [1].GetChild (1).position;

			WaterObj [0].localScale += waterFxPos [1].GetChild (0).localScale;
			WaterObj [1].localScale += waterFxPos [1].GetChild (1).localScale;
			WaterObj [0].gameObject.SetActive (true);
			WaterObj [1].gameObject.SetActive (true);

			RingFireObj.position = RingFirePos.GetChild (1).position;
			RingFireObj.localScale += RingFirePos.GetChild (1).localScale;
			RingFireObj.gameObject.SetActive (true);

		} else if (currentLevel == 8) {
			FireObj.position = FirePos.GetChild (3).position;


			RingFireObj.position = RingFirePos.GetChild (2).position;
			RingFireObj.localScale += RingFirePos.GetChild (2).localScale;

			FireObj.gameObject.SetActive (true);
			RingFireObj.gameObject.SetActive (true);
		} else if (currentLevel == 9) {
			WaterObj [0].position = waterFxPos [2].GetChild (0).position;
			WaterObj [1].position = waterFxPos [2].GetChild (1).position;

			WaterObj [0].localScale += waterFxPos [2].GetChild (0).localScale;
			WaterObj [1].localScale += waterFxPos [2].GetChild (1).localScale;
			WaterObj [0].gameObject.SetActive (true);
			WaterObj [1].gameObject.SetActive (true);

			RingFireObj.position = RingFirePos.GetChild (3).position;
			RingFireObj.localScale += RingFirePos.GetChild (3).localScale;
			RingFireObj.gameObject.SetActive (true);
		} else if (currentLevel == 11) {
			FireObj.position = FirePos.GetChild (4).position;
			FireObj.gameObject.SetActive (true);

		} else if (currentLevel == 12) {
			FireObj.position = FirePos.GetChild (5).position;
			FireObj.gameObject.SetActive (true);

		} else if (currentLevel == 13) {
			WaterObj [0].position = waterFxPos [3].GetChild (0).position;
			WaterObj [1].position = waterFxPos [3].GetChild (1).position;

			WaterObj [0].localScale += waterFxPos [3].GetChild (0).localScale;
			WaterObj [1].localScale += waterFxPos [3].GetChild (1).localScale;
			WaterObj [0].gameObject.SetActive (true);
			WaterObj [1].gameObject.SetActive (true);
		} else if (currentLevel == 14) {
			FireObj.position=FirePos.GetChild(6).position;
			FireObj.gameObject.SetActive(true);
		} else if (currentLevel == 15) {
			FireObj.position = FirePos.GetChild (7).position;
			FireObj.gameObject.SetActive (true);

		} else if (currentLevel == 16) {
			FireObj.position = FirePos.GetChild (8).position;

			RingFireObj.position = RingFirePos.GetChild (4).position;
			RingFireObj.localScale += RingFirePos.GetChild (4).localScale;

			FireObj.gameObject.SetActive (true);
			RingFireObj.gameObject.SetActive (true);
		} else if (currentLevel == 18) {
			RingFireObj.position = RingFirePos.GetChild (5).position;
			RingFireObj.localScale += RingFirePos.GetChild (5).localScale;
			RingFireObj.gameObject.SetActive (true);

		} else if (currentLevel == 19) {
			FireObj.position = FirePos.GetChild (9).position;
			FireObj.gameObject.SetActive (true);
		} else if (currentLevel == 20) {
			FireObj.position = FirePos.GetChild (10).position;

			RingFireObj.position = RingFirePos.GetChild (6).position;
			RingFireObj.localScale += RingFirePos.GetChild (6).localScale;

			FireObj.gameObject.SetActive (true);
			RingFireObj.gameObject.SetActive (true);
		} else if (currentLevel == 21) {
			WaterObj [0].position = waterFxPos [4].GetChild (0).position;
			WaterObj [1].position = waterFxPos [4].GetChild (1).position;

			WaterObj [0].localScale += waterFxPos [4].GetChild (0).localScale;
			WaterObj [1].localScale += waterFxPos [4].GetChild (1).localScale;
			WaterObj [0].gameObject.SetActive (true);
			WaterObj [1].gameObject.SetActive (true);

			FireObj.position = FirePos.GetChild (11).position;
			FireObj.gameObject.SetActive (true);

		} else if (currentLevel == 23) {
	

		} else if (currentLevel == 25) {
			FireObj.position = FirePos.GetChild (12).position;

			RingFireObj.position = RingFirePos.GetChild (8).position;
			RingFireObj.localScale += RingFirePos.GetChild (8).localScale;

			FireObj.gameObject.SetActive (true);
			RingFireObj.gameObject.SetActive (true);
		} else if (currentLevel == 26) {
			WaterObj [0].position = waterFxPos [5].GetChild (0).position;
			WaterObj [1].position = waterFxPos [5].GetChild (1).position;

			WaterObj [0].localScale += waterFxPos [5].GetChild (0).localScale;
			WaterObj [1].localScale += waterFxPos [5].GetChild (1).localScale;
			WaterObj [0].gameObject.SetActive (true);
			WaterObj [1].gameObject.SetActive (true);

			FireObj.position = FirePos.GetChild (13).position;
			FireObj.gameObject.SetActive (true);
		} else if (currentLevel == 28) {
			FireObj.position = FirePos.GetChild (14).position;

			RingFireObj.position = RingFirePos.GetChild (9).position;
			RingFireObj.localScale += RingFirePos.GetChild (9).localScale;

			FireObj.gameObject.SetActive (true);
			RingFireObj.gameObject.SetActive (true);
		}
			

		// Input1 decides the control mode: 0 means touch and any other value means accelerometer.
		// A missing key reads as 0, so touch is the default. inputcounter is set to 0 either way.
		if (PlayerPrefs.GetInt ("Input1") == 0) {
			HomeButton.isUseAccelometer = false;
			HomeButton.inputcounter = 0;
		} else {
			HomeButton.isUseAccelometer = true;
			HomeButton.inputcounter = 0;
		}
		// Uses the same sprite pairing as changeInputControl, so the buttons match the mode that
		// was just loaded.
		if (HomeButton.isUseAccelometer) {
			accelObj.sprite = inputsp [1];
			TouchObj.sprite = inputsp [2];
		} else {
			accelObj.sprite = inputsp [0];
			TouchObj.sprite = inputsp [3];
		}
		// Applied again because isUseAccelometer may have just changed from the stored preference.
		RCC_Settings.Instance.useAccelerometerForSteering = HomeButton.isUseAccelometer;
		//Achievment
		if (Social.localUser.authenticated) {
			Social.ReportProgress ("ACHIEVEMENT_ID_1", 100.0f, (bool success) => {
			});
		}

		if (LoadingPage != null) {
			LoadingPage.SetActive (false);
		}


		// The level is fully placed by this point, so sound can resume.
		AudioListener.pause = false;

		//Achievment1
		if (PlayerPrefs.GetInt ("Tcoins") >= 1000) {
			if (Social.localUser.authenticated) {
				Social.ReportProgress ("ACHIEVEMENT_ID_2", 100.0f, (bool success) => {
				});
			}
		}
		//Achievment2 
		if (currentLevel >= 4) {
			if (Social.localUser.authenticated) {
				Social.ReportProgress ("ACHIEVEMENT_ID_3", 100.0f, (bool success) => {
				});
			}
		}
		//Achievment3 
		if (currentLevel >= 9) {
			if (Social.localUser.authenticated) {
				Social.ReportProgress ("ACHIEVEMENT_ID_4", 100.0f, (bool success) => {
				});
			}
		}
		//Achievment4 
		if (currentLevel >= 19) {
			if (Social.localUser.authenticated) {
				Social.ReportProgress ("ACHIEVEMENT_ID_5", 100.0f, (bool success) => {
				});
			}
		}
		//Achievment5 
		if (currentLevel >= 29) {
			if (Social.localUser.authenticated) {
				Social.ReportProgress ("ACHIEVEMENT_ID_6", 100.0f, (bool success) => {
				});
			}
		}
	}

	void Update (){
		// The cast drops the fraction, so a speed of 57.8 shows as "57  KM".
		spedometer.text=(int)bikecontrol.speed+"  KM";
		if(Input.GetKeyUp("escape")){
				// Escape works only when both panels are assigned and the level is neither
				// complete nor failed. It steps back one layer at a time: options return to pause,
				// pause closes, the cash menu closes, and otherwise the pause menu opens.
				if(soundObj!=null && pauseObj!=null && Destination.isLevelComplete==false && BlastSr.isBlastplayer==false){
					if(PauseMenu.isOptionMenu){
						soundObj.SetActive(false);
						PauseMenu.isOptionMenu=false;
						pauseObj.SetActive(true);
						PauseMenu.isPauseMenu=true;
					}
					else if(PauseMenu.isPauseMenu){
						// Closing the pause menu restores normal time, which the opening branch
						// below had frozen.
						Time.timeScale=1;
						pauseObj.SetActive(false);
						PauseMenu.isPauseMenu=false;
					} else if (CashManager.isCashMenu) {
						// Closes the cash panel and restores normal time.
						Time.timeScale = 1;
						cashObj.SetActive (false);
						if (Destination.isLevelComplete) {
							if (levcmptObj != null) {
								levcmptObj.SetActive (true);
							}
						}
						if (BlastSr.isBlastplayer) {
							if (levFailedObj != null) {
								levFailedObj.SetActive (true);
							}
						}
						CashManager.isCashMenu = false;
					}
					else{
						// Opening pause freezes physics and Update timing with timeScale 0 and
						// pauses the listener.
						pauseObj.SetActive(true);
						AudioListener.pause = true;
						Time.timeScale=0;
						PauseMenu.isPauseMenu=true;
					}
				}
		}


		// soundIndex is a one-shot request from SoundManager's vehicle buttons: 1 stops the car's
		// sound and 2 plays it, as gameIndex1 does for the music in HomeButton.
		if (SoundManager.isVehicleSoundOff == true && PauseMenu.soundIndex == 1) {
			go.GetComponent<AudioSource> ().Stop ();
			PauseMenu.soundIndex = 0;
		} else if (PauseMenu.soundIndex == 2 && SoundManager.isVehicleSoundOff == false) {
			go.GetComponent<AudioSource> ().Play ();
			PauseMenu.soundIndex = 0;
		}

		//Audience Sound
		if (Destination.isLevelComplete) {
			// countAuSound is never reset during the level, so from 2 seconds after completion
			// onward StopAudienceSound runs every frame.
			countAuSound += Time.deltaTime;
			if (countAuSound >= 2) {
				StopAudienceSound ();
			}
		}
	}


	//Button For Reload Level
	public void ReloadLev(){
		// These flags are static and survive the reload, so they are cleared first. Otherwise the
		// Escape check in Update would stay blocked in the reloaded level.
		Destination.isLevelComplete = false;
		BlastSr.isBlastplayer = false;
		PauseMenu.isPauseMenu = false;
		Time.timeScale = 1;
		AudioListener.pause = true;
		levFailedObj.SetActive (false);
		pauseObj.SetActive (false);
		LoadingPage.SetActive (true);
		// The first and second retries just reload. The third shows an ad and resets the count to
		// 0.
		retryCountr++;
		if (retryCountr >= 3) {
			//ADS
			unityadsObj.ShowDefaultAd();
			retryCountr = 0;
		}
		// Reloads the current scene, so Awake and Start run again with the same currentLevel.
		Application.LoadLevel (Application.loadedLevel);
	}


	//Button For Goto NextLevel
	public void NextLev(){
		//ADS
		unityadsObj.ShowDefaultAd();
		Destination.isLevelComplete=false;
		BlastSr.isBlastplayer = false;
		PauseMenu.isPauseMenu = false;
		Time.timeScale = 1;
		// Incremented before the reload so that Start picks the next level's entries, for example
		// moving from index 5 to index 6.
		currentLevel+=1;
		AudioListener.pause = true;
		levcmptObj.SetActive (false);
		LoadingPage.SetActive (true);
		unityadsObj.ShowDefaultAd();
		Application.LoadLevel (Application.loadedLevel);
	}
	//Button For GO Setting  Page
	public void GotoSetting(){
		Destination.isLevelComplete=false;
		BlastSr.isBlastplayer = false;
		PauseMenu.isPauseMenu = false;
		Time.timeScale = 1;
		AudioListener.pause = false;
		// Loads scene index 1 with time and audio running, after clearing the same static flags as
		// the other buttons.
		Application.LoadLevel (1);
	}

	
	/// <summary>
	/// Flips the control mode and saves it to Input1, so the next Start restores it. It sets
	/// inputcounter to 1 for touch or 2 for accelerometer, while Start sets 0. It also updates RCC
	/// steering and the button sprites.
	/// </summary>
	public void changeInputControl(){
		if (HomeButton.isUseAccelometer) {
			HomeButton.isUseAccelometer = false;
			PlayerPrefs.SetInt("Input1",0);
			HomeButton.inputcounter = 1;
			RCC_Settings.Instance.useAccelerometerForSteering = HomeButton.isUseAccelometer;
		} else {
			HomeButton.isUseAccelometer = true;
			PlayerPrefs.SetInt("Input1",1);
			HomeButton.inputcounter = 2;
			RCC_Settings.Instance.useAccelerometerForSteering = HomeButton.isUseAccelometer;
		}
		if (HomeButton.isUseAccelometer) {
			accelObj.sprite = inputsp [1];
			TouchObj.sprite = inputsp [2];
		} else {
			accelObj.sprite = inputsp [0];
			TouchObj.sprite = inputsp [3];
		}

	}

	void FixedUpdate(){

		// While an end or pause panel is shown and audio is still live, every AudioSource is
		// stopped and the listener is paused. Once the listener is paused this block is skipped.
		// While audienceSound is active nothing is stopped, so the crowd plays until
		// StopAudienceSound turns it off.
		if (levcmptObj.activeSelf || levFailedObj.activeSelf || pauseObj.activeSelf) {
			if (!AudioListener.pause && !audienceSound.activeSelf) {
				AudioSource[] allAudioSources = FindObjectsOfType (typeof(AudioSource)) as AudioSource[];
				foreach (AudioSource audioS in allAudioSources) {
					audioS.Stop ();
				}
				AudioListener.pause = true;
			}
		}

	}

	//Sound
	public void ShowAudienceSound(){
		// Activating this object also holds off the stop-all audio in FixedUpdate until it is
		// turned off.
		audienceSound.SetActive (true);
	}

	public void StopAudienceSound(){
		// Called from Update once two seconds have passed after level completion.
		audienceSound.SetActive (false);
	}
}
