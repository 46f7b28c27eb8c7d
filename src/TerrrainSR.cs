using UnityEngine;

/// <summary>
/// Persists across scene loads.
/// </summary>
public class TerrrainSR : MonoBehaviour {
	
	
	
	void Awake(){
		DontDestroyOnLoad (this);
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
