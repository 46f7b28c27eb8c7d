using UnityEngine;

public class ChangeColorSR : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Tints the button red while pressed and back to white on release.
    /// </summary>
    public void onDwonButton()
    {
        this.gameObject.GetComponent<UnityEngine.UI.Button>().image.color = Color.red;
    }
    public void onUPButton()
    {
        this.gameObject.GetComponent<UnityEngine.UI.Button>().image.color = Color.white;
    }
}
