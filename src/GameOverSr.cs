/*
 * Both methods restore normal game speed by resetting Time.timeScale to 1.
 */
using UnityEngine;

public class GameOverSr : MonoBehaviour {

    public void onAnimationComp() {
        Time.timeScale = 1.0f;
    }

    public void onPauseComp() {
        Time.timeScale = 1.0f;
    }
}
