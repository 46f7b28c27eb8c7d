/*
 * Loads the scene with the given build index; nothing else runs.
 */
using UnityEngine;

public class NextLevelSR : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void LoadNextLev(int index)
    {
        Application.LoadLevel(index);
    }
}
