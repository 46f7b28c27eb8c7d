using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The NOS button: holding it drains the NOS bar and marks NOS as used for the level's bonus; the
/// car controller is found at start but not used here.
/// </summary>
public class InputControllerSR : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
    public RCC_CarControllerV3 PlayerObj;

    // Use this for initialization
    void Start () {
        // Takes the first controller found in the scene; null if none exists.
        PlayerObj = FindObjectOfType<RCC_CarControllerV3>();
    }
    
    // Update is called once per frame
    void Update () {

    }

    #region IPointerDownHandler implementation
    
    public void OnPointerDown(PointerEventData eventData) {
        FillPower.FillNOS = true;
        CashManager.isNosUsed = true;
    }
    
    #endregion
    
    #region IPointerUpHandler implementation
    
    public void OnPointerUp(PointerEventData eventData) {
        FillPower.FillNOS = false;
    }
    
    #endregion
}
