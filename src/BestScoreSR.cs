/*
 * Fills a five-line best-score list once at start from saved PlayerPrefs floats. If the top score
 * is missing or not positive, only the sixth text shows a not-played message.
 */
using UnityEngine;
using UnityEngine.UI;

public class BestScoreSR : MonoBehaviour
{
	public Text scoretext1;

	public Text scoretext2;

	public Text scoretext3;

	public Text scoretext4;

	public Text scoretext5;

	public Text scoretext6;

	private void Start()
	{
		// GetFloat returns 0 for a missing key, so a first launch takes this branch.
		if (PlayerPrefs.GetFloat("BScore") <= 0f)
		{
			this.scoretext6.enabled = true;
			this.scoretext6.text = " NOT PLAY YET!";
			this.scoretext1.text = string.Empty;
			this.scoretext2.text = string.Empty;
			this.scoretext3.text = string.Empty;
			this.scoretext4.text = string.Empty;
			this.scoretext5.text = string.Empty;
		}
		else
		{
			this.scoretext6.enabled = false;
			this.scoretext1.text = "1.    " + PlayerPrefs.GetFloat("BScore");
			// Each lower rank appears only if its own key holds a positive value. Otherwise the
			// slot is blanked, so a gap can show, e.g. BScore2 is 0 but BScore3 is 40.
			if (PlayerPrefs.GetFloat("BScore1") > 0f)
			{
				this.scoretext2.text = "2.    " + PlayerPrefs.GetFloat("BScore1");
			}
			else
			{
				this.scoretext2.text = string.Empty;
			}
			if (PlayerPrefs.GetFloat("BScore2") > 0f)
			{
				this.scoretext3.text = "3.    " + PlayerPrefs.GetFloat("BScore2");
			}
			else
			{
				this.scoretext3.text = string.Empty;
			}
			if (PlayerPrefs.GetFloat("BScore3") > 0f)
			{
				this.scoretext4.text = "4.    " + PlayerPrefs.GetFloat("BScore3");
			}
			else
			{
				this.scoretext4.text = string.Empty;
			}
			if (PlayerPrefs.GetFloat("BScore4") > 0f)
			{
				this.scoretext5.text = "5.    " + PlayerPrefs.GetFloat("BScore4");
			}
			else
			{
				this.scoretext5.text = string.Empty;
			}
		}
	}

	private void Update()
	{
	}
}
