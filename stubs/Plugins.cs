// Stand-ins for the plug-ins and services the scripts use that are not Unity's own:
// RCC_CarControllerV3 and RCC_Settings (the car physics plug-in), DG.Tweening.DOTweenAnimation (the
// tween plug-in), UnityAdsExample (the ad service), Exit_Ads (the exit panel's promotion service)
// and LoadingScreen46 (the loading-overlay plug-in). Nothing is simulated, drawn or shown.
using System.Linq;
using UnityEngine;

/// <summary>The car: its speed in km/h is worked out each physics step from its Rigidbody.</summary>
public class RCC_CarControllerV3 : MonoBehaviour
{
    public float speed;

    void FixedUpdate()
    {
        Rigidbody body = GetComponent<Rigidbody>();
        if (body) speed = body.velocity.magnitude * 3.6f;
    }
}

/// <summary>The plug-in's shared settings.</summary>
public class RCC_Settings
{
    public enum BehaviorType { Custom, Simulator, Drift, Fun }

    public static RCC_Settings Instance { get; } = new RCC_Settings();

    public BehaviorType behaviorType;
    public bool useAccelerometerForSteering;
}

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        /// <summary>Whether the tween runs: nothing is drawn here.</summary>
        public bool isPlaying { get; private set; }

        public void DORestart() { isPlaying = true; }
    }
}

/// <summary>The ad service: counts and prints the ads it would show.</summary>
public class UnityAdsExample : MonoBehaviour
{
    public int adsShown;

    public void ShowDefaultAd()
    {
        adsShown++;
        Debug.Log("Ad shown: " + adsShown);
    }
}

/// <summary>The exit panel's promotion service: counts the clicks on its link.</summary>
public class Exit_Ads : MonoBehaviour
{
    public int clicks;

    public void GetClickCount() { clicks++; }
}

/// <summary>The loading overlay.</summary>
public class LoadingScreen46 : MonoBehaviour
{
    /// <summary>Activates the scene's overlay, making one when the scene has none.</summary>
    public static void show()
    {
        LoadingScreen46 screen = (LoadingScreen46)Engine.Components(typeof(LoadingScreen46), false).FirstOrDefault()
            ?? new GameObject("LoadingScreen46").AddComponent<LoadingScreen46>();
        screen.gameObject.SetActive(true);
    }
}
