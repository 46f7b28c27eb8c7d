/*
 * Keeps one persistent holder of five sprites and five link strings across scene loads. Awake
 * destroys any later duplicate, so the static _Instance points to the first copy that woke.
 */
using DG.Tweening;
using SimpleJSON;
using UnityEngine;

public class Sprite_Saver : MonoBehaviour
{
    public Sprite s1;

    public Sprite s2;

    public Sprite s3;

    public Sprite s4;

    public Sprite s5;

    public string s1Link;

    public string s2Link;

    public string s3Link;

    public string s4Link;

    public string s5Link;

    public static Sprite_Saver _Instance;

    private void Awake()
    {
        // Unity's bool conversion is false for a destroyed object, so a new copy takes over if the
        // first is gone.
        if (_Instance)
        {
            DestroyImmediate(base.gameObject);
        }
        else
        {
            DontDestroyOnLoad(base.gameObject);
            _Instance = this;
        }
    }

    private void Start()
    {
        DontDestroyOnLoad(base.gameObject);
    }
}
