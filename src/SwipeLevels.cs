/*
 * Drives the level-selection carousel under the "VehiclePanel" object. The panel's children at
 * sibling indices 27, 28 and 29 are the three animated entries, and the one at 29 is the level
 * LoadGame starts. A horizontal touch drag of more than 80 pixels calls rightSwipe or leftSwipe.
 * On the first swipe in a new direction these reorder the panel's children through allLevObjs;
 * each swipe then binds the three entries' menuSr scripts to one another and gives their Animators
 * controllers loaded from Resources. ChangeLeveCars also reads allLevObjs to set the button
 * sprites.
 */
using UnityEngine;

public class SwipeLevels : MonoBehaviour {
	
	private Vector2 fp;   //First Pressed 
	private Vector2 lp;   //Last Pressed
	private Animator animator;
	private Animator animator2;
	private Animator animator3;
	private Transform firstChild;
	private Transform secondChild;
	private Transform thirdChild;
	public GameObject[] allLevObjs;
	/// <summary>
	/// Count consecutive swipes in one direction; a swipe the other way resets them, so a value of
	/// 1 marks the first swipe after a change of direction.
	/// </summary>
	private int leftCounter;
	private int rightCounter;
	
	public Sprite [] buttonImg;

	
	// Use this for initialization
	void Start () {
		
		// Indices 27 to 29 assume the panel has at least 30 children.
		firstChild=GameObject.Find("VehiclePanel").transform.GetChild(27);
		secondChild=GameObject.Find("VehiclePanel").transform.GetChild(28);
		thirdChild=GameObject.Find("VehiclePanel").transform.GetChild(29);
		
		animator = firstChild.GetComponent<Animator>();
		animator2 = secondChild.GetComponent<Animator>();
		animator3 = thirdChild.GetComponent<Animator>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//TouchCheck
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				// fp and lp are shared by all touches, so with several fingers the last touch to
				// begin or move sets them.
				fp = touch.position;
				lp = touch.position;
			}
			
			if (touch.phase == TouchPhase.Moved)
			{
				lp = touch.position;
			}
			
			if (touch.phase == TouchPhase.Ended)
			{
				// Touch positions are in pixels, and fp.x above lp.x means the finger ended left
				// of where it began, which calls rightSwipe. Example: start x 500 and end x 400
				// give 100, which is more than 80.
				if (fp.x - lp.x > 80)
				{
					Debug.Log("right");
					leftCounter=0;
					rightCounter++;
					rightSwipe();
				}
				else if (fp.x - lp.x < -80)
				{
					Debug.Log("left");
					leftCounter++;
					rightCounter=0;
					leftSwipe();
				}
				else if (fp.y - lp.y < -80)
				{
				}
			}
		}
		
	}
	
	/// <summary>
	/// Reorders only on the first swipe in this direction, then rebuilds the links and animations
	/// for whatever now sits at children 27 to 29.
	/// </summary>
	public void leftSwipe(){

		if(leftCounter==1){
			int counter=0;
			thirdChild=GameObject.Find("VehiclePanel").transform.GetChild(29);
			// Finds by name which allLevObjs entry is at child 29 and starts from the entry before
			// it, wrapping 0 to 29, which assumes 30 entries; if no name matches, counter stays 0.
			for(int i=0; i <allLevObjs.Length ;i++){
				if(allLevObjs[i].name == thirdChild.name){

					counter=i;
					if(counter==0){
						counter=29;
					}
					else{
						counter=counter-1;
					}
					break;
					
				}
			}
			
			// Walks backward through allLevObjs from counter, moving each entry to sibling slots
			// 28, 27 and so on down to 0, and wrapping from 0 to 29. Example: if child 29 was
			// allLevObjs[0], counter starts at 29 and allLevObjs[29] goes to slot 28 first.
			for(int i=28;i>=0;i--){
				allLevObjs[counter].transform.SetSiblingIndex(i);
				if(counter ==0){
					counter=29;
				}else{
					counter=counter-1;
				}
				
			}

		}
		
		
		// Re-read after the reorder because the objects at slots 27 to 29 may have changed; the
		// animators are refreshed from them too.
		firstChild=GameObject.Find("VehiclePanel").transform.GetChild(27);
		secondChild=GameObject.Find("VehiclePanel").transform.GetChild(28);
		thirdChild=GameObject.Find("VehiclePanel").transform.GetChild(29);
		
		
		
		animator = firstChild.GetComponent<Animator>();
		animator2 = secondChild.GetComponent<Animator>();
		animator3 = thirdChild.GetComponent<Animator>();
		
		
		// Each menuSr is enabled and given the other two entries as animObj1 and animObj2, so
		// every entry in these slots must carry a menuSr.
		menuSr firstchildScript= firstChild.GetComponent<menuSr>();
		menuSr secondChildScript= secondChild.GetComponent<menuSr>();
		menuSr thirdChildScript= thirdChild.GetComponent<menuSr>();
		
		firstchildScript.enabled=true;
		firstchildScript.animObj1= secondChild.gameObject;
		firstchildScript.animObj2= thirdChild.gameObject;
		
		secondChildScript.enabled=true;
		secondChildScript.animObj1= firstChild.gameObject;
		secondChildScript.animObj2= thirdChild.gameObject;
		
		thirdChildScript.enabled=true;
		thirdChildScript.animObj1= firstChild.gameObject;
		thirdChildScript.animObj2= secondChild.gameObject;
		
		
		// Left swipes give slots 27, 28 and 29 the controllers "Button2", "Button1" and "Button",
		// while rightSwipe uses "Button5", "Button4" and "Button3". The as cast leaves null if the
		// asset is missing or is not a controller.
		firstChild.GetComponent<Animator>().runtimeAnimatorController =Resources.Load("Button2") as RuntimeAnimatorController;
		secondChild.GetComponent<Animator>().runtimeAnimatorController =Resources.Load("Button1") as RuntimeAnimatorController;
		thirdChild.GetComponent<Animator>().runtimeAnimatorController =Resources.Load("Button") as RuntimeAnimatorController;
		
		
		
		animator.enabled= true;
		animator2.enabled =true;
		animator3.enabled =true;
		
		// Whatever now sits at slot 27 is shown and whatever sits at slot 0 is hidden; which
		// objects these are depends on the reorder above.
		GameObject.Find("VehiclePanel").transform.GetChild(27).gameObject.SetActive(true);
		GameObject.Find("VehiclePanel").transform.GetChild(0).gameObject.SetActive(false);
		

		
	}
	
	
	/// <summary>
	/// Mirror of leftSwipe: on the first swipe in this direction it starts from the allLevObjs
	/// entry after the one at child 29, wrapping 29 to 0, and walks forward while filling slots 28
	/// down to 0.
	/// </summary>
	public void rightSwipe(){
		
		if(rightCounter==1){
			int counter=0;
			thirdChild=GameObject.Find("VehiclePanel").transform.GetChild(29);
			for(int i=0; i <allLevObjs.Length ;i++){
				if(allLevObjs[i].name == thirdChild.name){

					counter=i;
					if(counter==29){
						counter=0;
					}
					else{
						counter=counter+1;
					}
					break;
					
				}
			}
		Debug.Log("counter:"+counter);
		for(int i=28;i>=0;i--){
			allLevObjs[counter].transform.SetSiblingIndex(i);
			if(counter ==29){
				counter=0;
			}else{
				counter=counter+1;
			}
			
		}
		
		}
		
		firstChild=GameObject.Find("VehiclePanel").transform.GetChild(27);
		secondChild=GameObject.Find("VehiclePanel").transform.GetChild(28);
		thirdChild=GameObject.Find("VehiclePanel").transform.GetChild(29);
		
		
		
		animator = firstChild.GetComponent<Animator>();
		animator2 = secondChild.GetComponent<Animator>();
		animator3 = thirdChild.GetComponent<Animator>();
		
		
		menuSr firstchildScript= firstChild.GetComponent<menuSr>();
		menuSr secondChildScript= secondChild.GetComponent<menuSr>();
		menuSr thirdChildScript= thirdChild.GetComponent<menuSr>();
		
		firstchildScript.enabled=true;
		firstchildScript.animObj1= secondChild.gameObject;
		firstchildScript.animObj2= thirdChild.gameObject;
		
		secondChildScript.enabled=true;
		secondChildScript.animObj1= firstChild.gameObject;
		secondChildScript.animObj2= thirdChild.gameObject;
		
		thirdChildScript.enabled=true;
		thirdChildScript.animObj1= firstChild.gameObject;
		thirdChildScript.animObj2= secondChild.gameObject;
		
		
		firstChild.GetComponent<Animator>().runtimeAnimatorController =Resources.Load("Button5") as RuntimeAnimatorController;
		secondChild.GetComponent<Animator>().runtimeAnimatorController =Resources.Load("Button4") as RuntimeAnimatorController;
		thirdChild.GetComponent<Animator>().runtimeAnimatorController =Resources.Load("Button3") as RuntimeAnimatorController;
		
		
		animator.enabled= true;
		animator2.enabled =true;
		animator3.enabled =true;
		
		GameObject.Find("VehiclePanel").transform.GetChild(27).gameObject.SetActive(true);
		GameObject.Find("VehiclePanel").transform.GetChild(0).gameObject.SetActive(false);

		
	}
	
	/// <summary>
	/// Starts the level shown at child 29, chosen by name. CAR1 always starts. CARn, for n from 2
	/// to 30, starts only when the saved "LevNo" is greater than n; it sets
	/// LevelManager.currentLevel to n - 1, shows the loading screen and loads scene build index 3.
	/// Example: with LevNo 5, CAR1 to CAR4 start and CAR5 does nothing, as does any other name.
	/// </summary>
	public void LoadGame(){
		thirdChild=GameObject.Find("VehiclePanel").transform.GetChild(29);
		if(thirdChild.name == "CAR1"){
			
			LoadingScreen46.show ();
			LevelManager.currentLevel = 0;
			Application.LoadLevel (3);
		}else if(thirdChild.name == "CAR2" && PlayerPrefs.GetInt("LevNo") > 2 ){

			LoadingScreen46.show ();
			LevelManager.currentLevel = 1;
			Application.LoadLevel (3);
		}else if(thirdChild.name == "CAR3" && PlayerPrefs.GetInt("LevNo") > 3 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 2;
			Application.LoadLevel (3);
		}else if(thirdChild.name == "CAR4" && PlayerPrefs.GetInt("LevNo") > 4 ){
			
			LoadingScreen46.show ();
			LevelManager.currentLevel = 3;
			Application.LoadLevel (3);
		}else if(thirdChild.name == "CAR5" && PlayerPrefs.GetInt("LevNo") > 5 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 4;
			Application.LoadLevel (3);
		}else if(thirdChild.name == "CAR6" && PlayerPrefs.GetInt("LevNo") > 6 ){

			LoadingScreen46.show ();
			LevelManager.currentLevel = 5;
			Application.LoadLevel (3);

		}else if(thirdChild.name == "CAR7" && PlayerPrefs.GetInt("LevNo") > 7 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 6;
			Application.LoadLevel (3);

		}else if(thirdChild.name == "CAR8" && PlayerPrefs.GetInt("LevNo") > 8 ){

			LoadingScreen46.show ();
			LevelManager.currentLevel = 7;
			Application.LoadLevel (3);
		}else if(thirdChild.name == "CAR9" && PlayerPrefs.GetInt("LevNo") > 9 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 8;
			Application.LoadLevel (3);

		}else if(thirdChild.name == "CAR10" && PlayerPrefs.GetInt("LevNo") > 10 ){

			LoadingScreen46.show ();
			LevelManager.currentLevel = 9;
			Application.LoadLevel (3);
		}else if(thirdChild.name == "CAR11" && PlayerPrefs.GetInt("LevNo") > 11 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 10;
			Application.LoadLevel (3);

		}else if(thirdChild.name == "CAR12" && PlayerPrefs.GetInt("LevNo") > 12 ){

			LoadingScreen46.show ();
			LevelManager.currentLevel = 11;
			Application.LoadLevel (3);
		}else if(thirdChild.name == "CAR13" && PlayerPrefs.GetInt("LevNo") > 13 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 12;
			Application.LoadLevel (3);

		}else if(thirdChild.name == "CAR14" && PlayerPrefs.GetInt("LevNo") > 14 ){

			LoadingScreen46.show ();
			LevelManager.currentLevel = 13;
			Application.LoadLevel (3);

		}else if(thirdChild.name == "CAR15" && PlayerPrefs.GetInt("LevNo") > 15 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 14;
			Application.LoadLevel (3);

		}else if(thirdChild.name == "CAR16" && PlayerPrefs.GetInt("LevNo") > 16 ){

			LoadingScreen46.show ();
			LevelManager.currentLevel = 15;
			Application.LoadLevel (3);
		}else if(thirdChild.name == "CAR17" && PlayerPrefs.GetInt("LevNo") > 17 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 16;
			Application.LoadLevel (3);

		}else if(thirdChild.name == "CAR18" && PlayerPrefs.GetInt("LevNo") > 18 ){

			LoadingScreen46.show ();
			LevelManager.currentLevel = 17;
			Application.LoadLevel (3);
		}else if(thirdChild.name == "CAR19" && PlayerPrefs.GetInt("LevNo") > 19 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 18;
			Application.LoadLevel (3);

		}else if(thirdChild.name == "CAR20" && PlayerPrefs.GetInt("LevNo") > 20 ){

			LoadingScreen46.show ();
			LevelManager.currentLevel = 19;
			Application.LoadLevel (3);
		}else if(thirdChild.name == "CAR21" && PlayerPrefs.GetInt("LevNo") > 21 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 20;
			Application.LoadLevel (3);

		}else if(thirdChild.name == "CAR22" && PlayerPrefs.GetInt("LevNo") > 22 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 21;
			Application.LoadLevel (3);
		}else if(thirdChild.name == "CAR23" && PlayerPrefs.GetInt("LevNo") > 23 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 22;
			Application.LoadLevel (3);

		}else if(thirdChild.name == "CAR24" && PlayerPrefs.GetInt("LevNo") > 24 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 23;
			Application.LoadLevel (3);
		}else if(thirdChild.name == "CAR25" && PlayerPrefs.GetInt("LevNo") > 25 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 24;
			Application.LoadLevel (3);

		}else if(thirdChild.name == "CAR26" && PlayerPrefs.GetInt("LevNo") > 26 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 25;
			Application.LoadLevel (3);
		}else if(thirdChild.name == "CAR27" && PlayerPrefs.GetInt("LevNo") > 27 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 26;
			Application.LoadLevel (3);

		}else if(thirdChild.name == "CAR28" && PlayerPrefs.GetInt("LevNo") > 28 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 27;
			Application.LoadLevel (3);
		}else if(thirdChild.name == "CAR29" && PlayerPrefs.GetInt("LevNo") > 29 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 28;
			Application.LoadLevel (3);

		}else if(thirdChild.name == "CAR30" && PlayerPrefs.GetInt("LevNo") > 30 ){
			LoadingScreen46.show ();
			LevelManager.currentLevel = 29;
			Application.LoadLevel (3);
		}
		
	}

	

}
