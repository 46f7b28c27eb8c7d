/*
 * When the "MainPlayer" enters a trigger tagged track1, trackObj2 moves to z = trackObj1.z - 1610,
 * with x and y set to 0, and is activated; a track2 trigger moves trackObj1 to trackObj2.z - 1610.
 */
using UnityEngine;

public class trackbuild : MonoBehaviour {
	
	public Transform trackObj1;
	public Transform trackObj2;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other){
 	if (other.gameObject.tag =="MainPlayer"){

			if(this.gameObject.tag == "track1"){
				trackObj2.position = new Vector3(0,0,(trackObj1.position.z-1610));
				trackObj2.gameObject.SetActive(true);
			}else if(this.gameObject.tag=="track2"){
				trackObj1.position = new Vector3(0,0,(trackObj2.position.z-1610));
			}

		}
	}
	
}
