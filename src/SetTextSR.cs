/*
 * Sets the attached Text to "Stage N", where N is currentLevel plus one, and adds " Completed" on
 * the object named "Levcompt".
 */
using UnityEngine;
using UnityEngine.UI;

public class SetTextSR : MonoBehaviour {

	private Text setTextST;

	void Start () {

		setTextST = this.gameObject.GetComponent<Text> ();
		if (this.gameObject.name == "Levcompt") {
			setTextST.text="Stage "+(LevelManager.currentLevel+1)+" Completed";
		} else {
			setTextST.text="Stage "+(LevelManager.currentLevel+1);

		}
		
	}

	void Update () {
		
	}
}
