/*
 * Escape toggles the pause alert, with the static isPauseMenu tracking whether it is open.
 */
using UnityEngine;

public class ExitMenu : MonoBehaviour {
    public GameObject pauseAlert;
    public static bool isPauseMenu = false;

    private void Awake() {
    }

    // Use this for initialization
    void Start () {
        
    }

    // Update is called once per frame
    void Update () {
        if (Input.GetKeyUp("escape")) {
            // Nothing happens without an assigned pauseAlert.
            if (pauseAlert != null && !isPauseMenu) {
                pauseAlert.SetActive(true);
                isPauseMenu = true;
            } else if (pauseAlert != null && isPauseMenu){
                Time.timeScale = 1.0f;
                pauseAlert.SetActive(false);
                isPauseMenu = false;
            }
        }
    }
}
