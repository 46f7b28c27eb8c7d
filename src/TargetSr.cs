/*
 * Trigger that marks the level complete on entry unless the player blast flag is set.
 */
using UnityEngine;

public class TargetSr : MonoBehaviour {

    public static bool istragetreached;
    
    public GameObject FlameObj;
	// Use this for initialization
	void Awake () {
        // Clears all three shared flags on scene load, so state from an earlier run does not carry
        // over.
        istragetreached = false;
        Destination.isLevelComplete = false;
        BlastSr.isBlastplayer = false;
    }
	void Start () {

    }
	
	// Update is called once per frame
	void Update () {

    }
    void OnTriggerEnter(Collider other)
    {
        Debug.Log("in kenamatic state" + istragetreached);
        if (!BlastSr.isBlastplayer)
        {
            Destination.isLevelComplete = true;
            istragetreached = true;
        }
    }
}
