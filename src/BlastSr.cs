/*
 * Turns the player car's first crash into a blast: any collision, or entering a trigger tagged
 * "Terrain", while the level is unfinished and not paused, disables RCC_CarControllerV3 and places
 * and activates the blast and burn effects. The static isBlastplayer flag then blocks further hits
 * and makes Update keep both effects on the player. When the blast particles have died out, Update
 * shows the level-failed object and pauses all audio. While the blast is inactive, Update unpauses
 * audio unless the pause menu is open.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class BlastSr : MonoBehaviour {
	
	public Transform blastObj;
	public Transform blastBurnObj;
	private ParticleSystem blastParticle;

	
	public GameObject levFailedObj;
	
	public static bool isBlastplayer;
	public GameObject playerObj;
	
	void Awake(){
		// Static fields outlive a scene load, so the flag is cleared here for each new scene.
		isBlastplayer=false;
	}
	
	void Start () {
		blastParticle = blastObj.GetComponent<ParticleSystem> ();
		playerObj = FindObjectOfType<RCC_CarControllerV3> ().gameObject;
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		if (blastObj.gameObject.activeSelf){
			if(!blastParticle.IsAlive(true)&& levFailedObj != null){
				levFailedObj.SetActive(true);
				AudioListener.pause = true;
			}
			
			if(isBlastplayer && playerObj!=null){
				blastObj.position=playerObj.transform.position;
				blastBurnObj.position=playerObj.transform.position;
			}
			
			
		}
		
		else {
			
			if(!PauseMenu.isPauseMenu)
				AudioListener.pause = false;  
		}
		
	}
	
	
	
	void OnTriggerEnter(Collider other){
		if (!Destination.isLevelComplete && !PauseMenu.isPauseMenu 
		    && !isBlastplayer 
		    && other.gameObject.tag == "Terrain"){
			isBlastplayer=true;
			
			playerObj.GetComponent<RCC_CarControllerV3> ().enabled = false;
			
			
			blastObj.position=other.gameObject.transform.parent.parent.position;
			blastBurnObj.position=other.gameObject.transform.parent.parent.position;
			blastObj.gameObject.SetActive(true);
			blastBurnObj.gameObject.SetActive(true);
			
		}
	}
	
	void OnCollisionEnter(Collision other){
		
		if (!Destination.isLevelComplete && !PauseMenu.isPauseMenu && !isBlastplayer ){
			isBlastplayer=true;
			
			playerObj.GetComponent<RCC_CarControllerV3> ().enabled = false;
			
			if(other.gameObject.tag !="Terrain" && other.gameObject.transform.parent != null && other.gameObject.transform.parent.parent != null){
				blastObj.position=other.gameObject.transform.parent.parent.position;
				blastBurnObj.position=other.gameObject.transform.parent.parent.position;
			}
			else{
				blastObj.position=playerObj.transform.position;
				blastBurnObj.position=playerObj.transform.position;
			}
			
			
			blastObj.gameObject.SetActive(true);
			blastBurnObj.gameObject.SetActive(true);
		}
	}

}
