/*
 * Closes the cash store panel. It clears CashManager.isCashMenu, which CarLoading's escape key
 * checks, shows again whichever result panels are assigned, then deactivates its own GameObject.
 */
using UnityEngine;

public class CashStores : MonoBehaviour
{
    public GameObject levcmptObj,levFailedObj;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void HideMenu()
    {
        CashManager.isCashMenu = false;
        if (levcmptObj != null)
        {
            levcmptObj.SetActive(true);
        }
        if (levFailedObj != null)
        {
            levFailedObj.SetActive(true);
        }
        this.gameObject.SetActive(false);
    }
}
