using UnityEngine;

public class SplashAdsSr : MonoBehaviour
{
    
    /// <summary>
    /// Every message method here is empty, so the component has no effect.
    /// </summary>
    void Awake()
    {
    }
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
