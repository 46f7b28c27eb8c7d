using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Pointer handlers are empty; the car controller is found at start but not used here.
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
        
    }
    
    #endregion
    
    #region IPointerUpHandler implementation
    
    public void OnPointerUp(PointerEventData eventData) {
        
    }
    
    #endregion
}
