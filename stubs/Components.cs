// Stand-in for the Unity components and assets that the scripts use: Animator,
// RuntimeAnimatorController, AudioSource, AudioListener, ParticleSystem, Rigidbody, Collider,
// Collision, Material, Texture, Sprite. Nothing is drawn, played or simulated: they keep the state
// that the scripts set and read.
namespace UnityEngine
{
    public class RuntimeAnimatorController : Object { }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
    }

    public class AudioSource : Behaviour
    {
        /// <summary>As in Unity, a source starts playing when its object is activated.</summary>
        public bool playOnAwake = true;

        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }

        internal override void OnActivated() { if (playOnAwake) Play(); }
    }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1f;
    }

    public class ParticleSystem : Component
    {
        /// <summary>Seconds of scaled time that the effect lasts.</summary>
        public float duration = 1f;
        float startTime;

        /// <summary>True until the duration has passed since its object was last activated.</summary>
        public bool IsAlive(bool withChildren) { return gameObject.activeInHierarchy && Time.time - startTime < duration; }

        internal override void OnActivated() { startTime = Time.time; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Texture : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Sprite : Object { }
}
