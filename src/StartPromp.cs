/*
 * Shows a splash screen only while the static startup flag is false, which is the first load in a
 * run. The splash hides after ten seconds or as soon as a rewarded video is ready, and Splashads
 * is then set to 1. OnDestroy resets Splashads to 0.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class StartPromp : MonoBehaviour
{
	public static bool startup = false;

	public GameObject splashScreen;

	private float timer = 10f;

	private void Start()
	{
		Debug.Log("Splash:" + PlayerPrefs.GetInt("Splashads"));
		if (!startup)
		{
			splashScreen.SetActive(true);
		}
		else
		{
			splashScreen.SetActive(false);
		}
	}

	private void Update()
	{
		if (this.timer >= 0f)
		{
			this.timer -= Time.deltaTime;
		}
		// Once startup is true, this branch and the ad check below no longer fire, even when the
		// scene is loaded again.
		if (this.timer <= 0f && !startup)
		{
			this.splashScreen.SetActive(false);
			this.timer = 0f;
			StartPromp.startup = true;
			PlayerPrefs.SetInt("Splashads", 1);
		}
		// The != null test is Unity's, so it also skips the hide when the splash object has been
		// destroyed.
		if (Advertisement.IsReady("rewardedVideo") && !StartPromp.startup && this.splashScreen != null)
		{
			this.splashScreen.SetActive(false);
			StartPromp.startup = true;
			PlayerPrefs.SetInt("Splashads", 1);
		}
	}

	private void OnDestroy()
	{
		PlayerPrefs.SetInt("Splashads", 0);
	}

	public void Nothanks()
	{
		StartPromp.startup = true;
	}

	public void Yes_sure()
	{
		StartPromp.startup = true;
	}
}
