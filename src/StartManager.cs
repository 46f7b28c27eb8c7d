using UnityEngine;

/// <summary>
/// Keeps a list of best times set in the inspector; it has no behaviour of its own.
/// </summary>
public class StartManager : MonoBehaviour
{
    public int[] bestTime;

    void Start()
    {

    }

    void Update()
    {

    }

}
