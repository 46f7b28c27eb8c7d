using UnityEngine;

/// <summary>
/// Keeps a list of best times set in the inspector; it has no behaviour of its own.
/// </summary>
public class ScoreManager : MonoBehaviour
{
    public int[] bestTime;
    public float timer;

    void Start()
    {

    }

    void Update()
    {

    }

}
