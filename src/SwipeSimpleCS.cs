/*
 * Vehicle picker on the same "VehiclePanel", where children 0, 1 and 2 are the animated entries
 * and child 2 is the vehicle LoadGame picks. A horizontal touch drag of more than 80 pixels calls
 * rightSwipe or leftSwipe, which load new Animator controllers onto those three children without
 * reordering anything. LoadGame stores the choice in the static bikeType, which ChangeMaterials
 * and ChangeLeveCars read after scene build index 2 loads.
 */
using UnityEngine;

public class SwipeSimpleCS : MonoBehaviour {
	
	private Vector2 fp;   //First Pressed 
	private Vector2 lp;   //Last Pressed
	private Animator animator;
	private Animator animator2;
	private Animator animator3;
	private Transform firstChild;
	private Transform secondChild;
	private Transform thirdChild;
	public GameObject helptext1;
	public GameObject helptext2;
	
	
	private float counter;
	
	
	/// <summary>
	/// 0 means no vehicle picked yet; Start resets it to 0 each time this script starts.
	/// </summary>
	public static int bikeType;
	
	// Use this for initialization
	void Start () {

		firstChild=GameObject.Find("VehiclePanel").transform.GetChild(0);
		secondChild=GameObject.Find("VehiclePanel").transform.GetChild(1);
		thirdChild=GameObject.Find("VehiclePanel").transform.GetChild(2);
		
		animator = firstChild.GetComponent<Animator>();
		animator2 = secondChild.GetComponent<Animator>();
		animator3 = thirdChild.GetComponent<Animator>();
		
		bikeType=0;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				fp = touch.position;
				lp = touch.position;
			}
			
			if (touch.phase == TouchPhase.Moved)
			{
				lp = touch.position;
			}
			
			if (touch.phase == TouchPhase.Ended)
			{
				// Same test as in SwipeLevels: a finger ending more than 80 pixels left of its
				// start calls rightSwipe.
				if (fp.x - lp.x > 80)
				{
					rightSwipe();
				}
				else if (fp.x - lp.x < -80)
				{
					leftSwipe();
				}
				else if (fp.y - lp.y < -80)
				{
				}
			}
		}
		
	}
	
	public void leftSwipe(){
		
		firstChild=GameObject.Find("VehiclePanel").transform.GetChild(0);
		secondChild=GameObject.Find("VehiclePanel").transform.GetChild(1);
		thirdChild=GameObject.Find("VehiclePanel").transform.GetChild(2);
		
		firstChild.GetComponent<Animator>().runtimeAnimatorController =Resources.Load("Button2") as RuntimeAnimatorController;
		secondChild.GetComponent<Animator>().runtimeAnimatorController =Resources.Load("Button1") as RuntimeAnimatorController;
		thirdChild.GetComponent<Animator>().runtimeAnimatorController =Resources.Load("Button") as RuntimeAnimatorController;
		
		// These animator fields still point to the objects that were children 0 to 2 when Start
		// ran; only the transforms above are re-read here.
		animator.enabled= true;
		animator2.enabled =true;
		animator3.enabled =true;

		
	}
	
	
	public void rightSwipe(){
		firstChild=GameObject.Find("VehiclePanel").transform.GetChild(0);
		secondChild=GameObject.Find("VehiclePanel").transform.GetChild(1);
		thirdChild=GameObject.Find("VehiclePanel").transform.GetChild(2);
		
		firstChild.GetComponent<Animator>().runtimeAnimatorController =Resources.Load("Button5") as RuntimeAnimatorController;
		secondChild.GetComponent<Animator>().runtimeAnimatorController =Resources.Load("Button4") as RuntimeAnimatorController;
		thirdChild.GetComponent<Animator>().runtimeAnimatorController =Resources.Load("Button3") as RuntimeAnimatorController;
		
		animator.enabled= true;
		animator2.enabled =true;
		animator3.enabled =true;

	}
	
	/// <summary>
	/// CARRED always loads, CARBLUE needs a saved "BScore" of at least 200, and CARYELLOW needs at
	/// least 500. GetFloat gives 0 when the key is absent, so at first only CARRED loads. A locked
	/// pick shows its own help text and hides the other one instead.
	/// </summary>
	public void LoadGame(){
		thirdChild=GameObject.Find("VehiclePanel").transform.GetChild(2);
		if(thirdChild.name == "CARRED"){
			LoadingScreen46.show ();
			bikeType=1;
			Application.LoadLevel (2);

		}else if(thirdChild.name == "CARBLUE" && PlayerPrefs.GetFloat("BScore")>=200){
			LoadingScreen46.show ();
			bikeType=2;
			Application.LoadLevel (2);
			
		}else if(thirdChild.name == "CARYELLOW" && PlayerPrefs.GetFloat("BScore")>=500){
			LoadingScreen46.show ();
			bikeType=3;
			Application.LoadLevel (2);
			
		}else if(thirdChild.name == "CARBLUE" && PlayerPrefs.GetFloat("BScore")<200 ){
			
			helptext1.SetActive(true);
			helptext2.SetActive(false);
			
		}else if(thirdChild.name == "CARYELLOW" && PlayerPrefs.GetFloat("BScore")<500 ){
			
			helptext2.SetActive(true);
			helptext1.SetActive(false);
			
		}
		
	}
	
	
	
}
