/*
 * Sets the sprites of the level buttons held by the VehiclePanel's SwipeLevels, using the saved
 * "LevNo" count and the vehicle chosen in SwipeSimpleCS.bikeType. carsUI is read in pairs per
 * vehicle: bikeType 1 uses entries 0 and 1, type 2 uses 2 and 3, and type 3 uses 4 and 5. The
 * first sprite of each pair goes to the earlier buttons and the second to the rest. The static
 * isChangeUI flag, cleared in Awake, makes Update do this work a single time.
 */
using UnityEngine;

public class ChangeLeveCars : MonoBehaviour {
	
	public Sprite[] carsUI;
	public static bool isChangeUI;
	private int LevCount;
	public SwipeLevels AllLevels;
	

	
	// Use this for initialization
	void Awake () {
		isChangeUI=false;
	}
	
	void Start(){
		LevCount = PlayerPrefs.GetInt("LevNo");
	AllLevels =GameObject.Find("VehiclePanel").GetComponent<SwipeLevels>();
		
	}
	
	// Update is called once per frame
	void Update () {
		if(isChangeUI==false){
			if(LevCount >0){
				// Example: LevNo 4 with bikeType 1 gives buttons 0 to 2 carsUI[0], and the next
				// loop gives button 3 onward carsUI[1]; both loops stop at the end of allLevObjs.
				for(int i=0;i<LevCount-1 && i<AllLevels.allLevObjs.Length;i++){
					
					if(SwipeSimpleCS.bikeType ==1)
						AllLevels.allLevObjs[i].GetComponent<UnityEngine.UI.Button>().image.sprite=carsUI[0];
					else if(SwipeSimpleCS.bikeType ==2)
						AllLevels.allLevObjs[i].GetComponent<UnityEngine.UI.Button>().image.sprite=carsUI[2];
					else if(SwipeSimpleCS.bikeType ==3)
						AllLevels.allLevObjs[i].GetComponent<UnityEngine.UI.Button>().image.sprite=carsUI[4];
				}
				
				for(int i=LevCount -1;i<AllLevels.allLevObjs.Length;i++){
					if(SwipeSimpleCS.bikeType ==1)
						AllLevels.allLevObjs[i].GetComponent<UnityEngine.UI.Button>().image.sprite=carsUI[1];
					else if(SwipeSimpleCS.bikeType ==2)
						AllLevels.allLevObjs[i].GetComponent<UnityEngine.UI.Button>().image.sprite=carsUI[3];
					else if(SwipeSimpleCS.bikeType ==3)
						AllLevels.allLevObjs[i].GetComponent<UnityEngine.UI.Button>().image.sprite=carsUI[5];
					
				}
				
			}
			else{
				for(int i=0;i<AllLevels.allLevObjs.Length;i++){
					
					if(SwipeSimpleCS.bikeType ==1){
						if(i==0)
							AllLevels.allLevObjs[i].GetComponent<UnityEngine.UI.Button>().image.sprite=carsUI[0];
						else
							AllLevels.allLevObjs[i].GetComponent<UnityEngine.UI.Button>().image.sprite=carsUI[1];
					}
					else if(SwipeSimpleCS.bikeType ==2){
						if(i==0)
							AllLevels.allLevObjs[i].GetComponent<UnityEngine.UI.Button>().image.sprite=carsUI[2];
						else
							AllLevels.allLevObjs[i].GetComponent<UnityEngine.UI.Button>().image.sprite=carsUI[3];
					}
					else if(SwipeSimpleCS.bikeType ==3){
						if(i==0)
							AllLevels.allLevObjs[i].GetComponent<UnityEngine.UI.Button>().image.sprite=carsUI[4];
						else
							AllLevels.allLevObjs[i].GetComponent<UnityEngine.UI.Button>().image.sprite=carsUI[5];
					}
					
				}
				
			}
			
			// Set even when bikeType is none of 1 to 3, in which case no sprite was changed.
			isChangeUI=true;
		}
		
		
		
		
	}
	
}
