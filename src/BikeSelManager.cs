/*
 * Drives a bike carousel in which a static index picks the active bike model and its UI panel. The
 * next and previous buttons hide the current pair, move the index, then reveal the new pair.
 * PlayerPrefs integers Buy2 to Buy5 hold purchase state: a value of 1 swaps a Buy object for its
 * Select object, and any other value shows child 4 of the panel instead. The left and right arrows
 * are toggled at the ends of the array. Start resets the index to 0, so the buttons rely on bike 0
 * being the pair active when the scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class BikeSelManager : MonoBehaviour
{
	/// <summary>
	/// Static, so it is shared by every instance and outlives a scene load. Start sets it back to
	/// 0.
	/// </summary>
	public static int currentBike;

	public GameObject[] bikesObj;

	public GameObject leftObj;

	public GameObject rightObj;

	/// <summary>
	/// Panels are read by child position. Children 2 and 4 are toggled on each move, and child 3 is
	/// hidden only by NextButton.
	/// </summary>
	public Transform[] bikesUI;

	public GameObject Buy2;

	public GameObject Buy3;

	public GameObject Buy4;

	public GameObject Buy5;

	public GameObject Select2;

	public GameObject Select3;

	public GameObject Select4;

	public GameObject Select5;

	public Text loginname;

	private void Start()
	{
		// GetString returns an empty string when no name was saved, which shows the guest
		// greeting.
		if (PlayerPrefs.GetString("name") == string.Empty)
		{
			this.loginname.text = "Welcome Guest";
		}
		else
		{
			this.loginname.text = PlayerPrefs.GetString("name");
		}
		// Start checks only Buy2 and Buy3. Buy4 and Buy5 are checked when the buttons reach
		// indices 3 and 4.
		if (PlayerPrefs.GetInt("Buy2") == 1)
		{
			this.Buy2.SetActive(false);
			this.Select2.SetActive(true);
		}
		if (PlayerPrefs.GetInt("Buy3") == 1)
		{
			this.Buy3.SetActive(false);
			this.Select3.SetActive(true);
		}
		BikeSelManager.currentBike = 0;
	}

	private void Update()
	{
	}

	public void NextButton()
	{
		this.bikesObj[BikeSelManager.currentBike].SetActive(false);
		this.bikesUI[BikeSelManager.currentBike].GetChild(2).gameObject.SetActive(false);
		this.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(false);
		this.bikesUI[BikeSelManager.currentBike].GetChild(3).gameObject.SetActive(false);
		BikeSelManager.currentBike++;
		// Saved keys run one above the index: index 1 reads Buy2 and index 4 reads Buy5.
		if (BikeSelManager.currentBike == 1)
		{
			if (PlayerPrefs.GetInt("Buy2") == 1)
			{
				this.Buy2.SetActive(false);
				this.Select2.SetActive(true);
			}
			else
			{
				this.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(true);
			}
		}
		else if (BikeSelManager.currentBike == 2)
		{
			if (PlayerPrefs.GetInt("Buy3") == 1)
			{
				this.Buy3.SetActive(false);
				this.Select3.SetActive(true);
			}
			else
			{
				this.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(true);
			}
		}
		else if (BikeSelManager.currentBike == 3)
		{
			if (PlayerPrefs.GetInt("Buy4") == 1)
			{
				this.Buy4.SetActive(false);
				this.Select4.SetActive(true);
			}
			else
			{
				this.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(true);
			}
		}
		else if (BikeSelManager.currentBike == 4)
		{
			if (PlayerPrefs.GetInt("Buy5") == 1)
			{
				this.Buy5.SetActive(false);
				this.Select5.SetActive(true);
			}
			else
			{
				this.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(true);
			}
		}
		this.bikesObj[BikeSelManager.currentBike].SetActive(true);
		this.bikesUI[BikeSelManager.currentBike].GetChild(2).gameObject.SetActive(true);
		// Bike 0 has no purchase key, so its child 4 is always shown when it becomes current.
		if (BikeSelManager.currentBike == 0)
		{
			this.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(true);
		}
		this.leftObj.SetActive(true);
		// With five bikes, reaching index 4 hides the right arrow, which is what stops further
		// presses.
		if (BikeSelManager.currentBike == this.bikesObj.Length - 1)
		{
			this.rightObj.SetActive(false);
		}
	}

	public void PrevButton()
	{
		this.bikesObj[BikeSelManager.currentBike].SetActive(false);
		this.bikesUI[BikeSelManager.currentBike].GetChild(2).gameObject.SetActive(false);
		this.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(false);
		// The decremented index is checked against the same Buy keys as in NextButton, one above
		// the index.
		BikeSelManager.currentBike--;
		if (BikeSelManager.currentBike == 1)
		{
			if (PlayerPrefs.GetInt("Buy2") == 1)
			{
				this.Buy2.SetActive(false);
				this.Select2.SetActive(true);
			}
			else
			{
				this.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(true);
			}
		}
		else if (BikeSelManager.currentBike == 2)
		{
			if (PlayerPrefs.GetInt("Buy3") == 1)
			{
				this.Buy3.SetActive(false);
				this.Select3.SetActive(true);
			}
			else
			{
				this.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(true);
			}
		}
		else if (BikeSelManager.currentBike == 3)
		{
			if (PlayerPrefs.GetInt("Buy4") == 1)
			{
				this.Buy4.SetActive(false);
				this.Select4.SetActive(true);
			}
			else
			{
				this.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(true);
			}
		}
		else if (BikeSelManager.currentBike == 4)
		{
			if (PlayerPrefs.GetInt("Buy5") == 1)
			{
				this.Buy5.SetActive(false);
				this.Select5.SetActive(true);
			}
			else
			{
				this.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(true);
			}
		}
		this.bikesObj[BikeSelManager.currentBike].SetActive(true);
		this.bikesUI[BikeSelManager.currentBike].GetChild(2).gameObject.SetActive(true);
		if (BikeSelManager.currentBike == 0)
		{
			this.bikesUI[BikeSelManager.currentBike].GetChild(4).gameObject.SetActive(true);
		}
		this.rightObj.SetActive(true);
		// Reaching index 0 hides the left arrow, so the index cannot go below zero through the UI.
		if (BikeSelManager.currentBike == 0)
		{
			this.leftObj.SetActive(false);
		}
	}
}
