/*
 * Plays a loading animation. Start hides backPage and starts show, which fills the images one at a
 * time every 0.2 seconds, waits 0.2 seconds, empties them all and repeats while the coroutine
 * runs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FillLod : MonoBehaviour {
    public Image[] lodingImg;
    public GameObject backPage;
	// Use this for initialization
	void Start () {
        if (backPage != null)
        {
            backPage.SetActive(false);
        }
        StartCoroutine(show());
	}

    // Update is called once per frame
    void Update()
    {        
    }

    IEnumerator show()
    {
        while (true)
        {
            for (int i = 0; i < lodingImg.Length; i++)
            {
                // An image that is already full is skipped with no wait.
                if (lodingImg[i].fillAmount < 1)
                {
                    lodingImg[i].fillAmount = 1;
                    yield return new WaitForSeconds(0.2f);
                }              
            }
            yield return new WaitForSeconds(0.2f);
            for (int a = 0; a < lodingImg.Length; a++)
            {
                lodingImg[a].fillAmount = 0;
            }
        }
    }
}
