using UnityEngine;

public class audienceSoundSR : MonoBehaviour {

	private float counter;
	// Use this for initialization
	void Start () {
		counter = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Deactivates its own object about two seconds after Start.
		counter  +=Time.deltaTime;
		if(counter > 2){
			this.gameObject.SetActive(false);
		}
	}
}
