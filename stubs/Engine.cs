// Stand-in for the Unity engine's object model and frame loop (UnityEngine.Object, GameObject,
// Component, Behaviour, MonoBehaviour, Transform). Unity itself is not here: Host, at the end of
// this file, does the engine's part for the example and the tests (scenes, frames, input).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            if (!a || !b) return !a && !b;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other) { return ReferenceEquals(this, other); }

        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        internal Object Clone() { return (Object)MemberwiseClone(); }

        /// <summary>
        /// Destroys at once, as DestroyImmediate does; Unity's Destroy waits until after the
        /// current frame's Update loop.
        /// </summary>
        public static void Destroy(Object obj) { Engine.Destroy(obj); }

        public static void DestroyImmediate(Object obj) { Engine.Destroy(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go) go.kept = true;
        }

        /// <summary>
        /// Only a GameObject is accepted, and its children are not copied; Unity also takes a
        /// Component and copies the whole hierarchy.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.localScale = source.transform.localScale;
            copy.SetActive(source.activeSelf);
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                Component clone = (Component)c.Clone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour mb) { mb.awoken = false; mb.started = false; }
                copy.components.Add(clone);
                Engine.Added(clone);
            }
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        /// <summary>
        /// Only components are searched, so asking for GameObject gives null, where Unity would
        /// find one.
        /// </summary>
        public static Object FindObjectOfType(Type type) { return Engine.Components(type, true).FirstOrDefault(); }

        public static Object[] FindObjectsOfType(Type type)
        {
            // The array's own type is the asked one, so that callers can cast it with `as`.
            Component[] found = Engine.Components(type, true).ToArray();
            Array result = Array.CreateInstance(type, found.Length);
            Array.Copy(found, result, found.Length);
            return (Object[])result;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        internal bool isAsset;
        bool active = true;

        /// <summary>
        /// Any string is taken; Unity throws for a tag not defined in its tag manager.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            if (!asset) Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !isAsset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy) Engine.Activated(this);
            else if (was && !activeInHierarchy) Engine.Deactivated(this);
        }

        public T GetComponent<T>() { return components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            Engine.Added(c);
            return c;
        }

        /// <summary>
        /// Matches the whole name only; Unity also reads a path with slashes.
        /// </summary>
        public static GameObject Find(string name) { return Engine.Live().FirstOrDefault(g => g.name == name); }

        public static GameObject FindGameObjectWithTag(string tag) { return Engine.Live().FirstOrDefault(g => g.tag == tag); }

        public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Live().Where(g => g.tag == tag).ToArray(); }

        /// <summary>Calls the named method, whatever its access, on every MonoBehaviour here.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy) return;
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList())
                if (mb) Engine.Call(mb, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        /// <summary>Called when its object becomes active, first time included.</summary>
        internal virtual void OnActivated() { }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: setting it calls no OnEnable or OnDisable, as Unity's property would.
        /// </summary>
        public bool enabled = true;
    }

    public class Coroutine { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>
        /// Runs the first step at once even on an inactive object, where Unity logs an error and
        /// starts nothing. The returned Coroutine is not tied to the routine.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.StartRoutine(this, routine);
            return new Coroutine();
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        /// <summary>A world position: a child does not follow its parent.</summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        internal Transform() { }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Transform parent { get { return parentTransform; } }

        public void SetParent(Transform newParent)
        {
            bool was = gameObject.activeInHierarchy;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (!was && gameObject.activeInHierarchy) Engine.Activated(gameObject);
            else if (was && !gameObject.activeInHierarchy) Engine.Deactivated(gameObject);
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public int GetSiblingIndex() { return parentTransform == null ? 0 : parentTransform.children.IndexOf(this); }

        public void SetSiblingIndex(int index)
        {
            if (parentTransform == null) return;
            List<Transform> siblings = parentTransform.children;
            siblings.Remove(this);
            siblings.Insert(Math.Max(0, Math.Min(index, siblings.Count)), this);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }

    /// <summary>The engine's part: object lists, life cycle, coroutines, scene loads.</summary>
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        internal static readonly Dictionary<string, int> sceneIndices = new Dictionary<string, int>();
        internal static int building;
        internal static bool inFrame;
        internal static int? pendingLoad;
        internal static int frameCount;
        static readonly List<Component> deferred = new List<Component>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float wait;
            public int frame;
        }

        internal static IEnumerable<GameObject> Live() { return objects.ToList().Where(g => g.activeInHierarchy); }

        internal static IEnumerable<Component> Components(Type type, bool activeOnly)
        {
            return objects.ToList().Where(g => !activeOnly || g.activeInHierarchy)
                .SelectMany(g => g.components.ToList()).Where(c => !c.destroyed && type.IsInstanceOfType(c));
        }

        internal static void Call(Component c, string name, object arg = null)
        {
            Type type = c.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                methods[(type, name)] = method;
            }
            if (method == null) return;
            try
            {
                object result = method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator routine && c is MonoBehaviour mb) StartRoutine(mb, routine);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void Added(Component c)
        {
            if (c.gameObject.isAsset) return;
            if (building > 0) deferred.Add(c);
            else if (c.gameObject.activeInHierarchy) Wake(c);
        }

        /// <summary>
        /// No OnEnable is ever called here, unlike Unity, which calls it after Awake on each
        /// enabled behaviour.
        /// </summary>
        static void Wake(Component c)
        {
            if (c is MonoBehaviour mb && !mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            if (c) c.OnActivated();
        }

        internal static void Activated(GameObject go)
        {
            foreach (Component c in go.components.ToList())
                if (c && go.activeInHierarchy && !(building > 0 && deferred.Contains(c))) Wake(c);
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeInHierarchy) Activated(child.gameObject);
        }

        /// <summary>
        /// Only coroutines stop; Unity would also call OnDisable on the object's behaviours.
        /// </summary>
        internal static void Deactivated(GameObject go)
        {
            routines.RemoveAll(r => r.owner.gameObject == go);
            foreach (Transform child in go.transform.children.ToList()) Deactivated(child.gameObject);
        }

        internal static void Destroy(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToList()) Destroy(child.gameObject);
                foreach (Component c in go.components.ToList()) Destroy(c);
                go.transform.parent?.children.Remove(go.transform);
                objects.Remove(go);
                go.destroyed = true;
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
                c.destroyed = true;
                routines.RemoveAll(r => r.owner == c);
            }
            else obj.destroyed = true;
        }

        internal static void Build(Action build)
        {
            building++;
            try { build(); }
            finally { building--; }
            if (building > 0) return;
            List<Component> waking = deferred.ToList();
            deferred.Clear();
            foreach (Component c in waking)
                if (c && c.gameObject.activeInHierarchy) Wake(c);
        }

        internal static void Load(int index)
        {
            if (inFrame) { pendingLoad = index; return; }
            foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) Destroy(go);
            Application.loadedLevel = index;
            if (builders.TryGetValue(index, out Action build)) Build(build);
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body, frame = frameCount };
            if (Step(r)) routines.Add(r);
        }

        static bool Step(Routine r)
        {
            if (!r.body.MoveNext()) return false;
            r.wait = r.body.Current is WaitForSeconds w ? w.seconds : 0f;
            return true;
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            return objects.ToList().Where(g => g.activeInHierarchy).SelectMany(g => g.components.ToList())
                .OfType<MonoBehaviour>().Where(mb => mb && mb.enabled && mb.gameObject.activeInHierarchy);
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour mb in Running().ToList())
                if (mb && mb.started && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, message);
        }

        internal static void Frame(float seconds)
        {
            frameCount++;
            inFrame = true;
            try
            {
                // FixedUpdate then runs once per frame, whatever the step, where Unity runs it on
                // its own fixed timestep, zero or more times a frame.
                Time.deltaTime = seconds * Time.timeScale;
                Time.time += Time.deltaTime;
                List<MonoBehaviour> starting;
                while ((starting = Running().Where(mb => mb.awoken && !mb.started).ToList()).Count > 0)
                    foreach (MonoBehaviour mb in starting)
                        if (mb && !mb.started) { mb.started = true; Call(mb, "Start"); }
                // As in Unity, no physics step runs while time is stopped.
                if (Time.timeScale > 0f) Each("FixedUpdate");
                Each("Update");
                foreach (Routine r in routines.ToList())
                {
                    if (r.frame == frameCount || !routines.Contains(r)) continue;
                    if (r.wait > 0f && (r.wait -= Time.deltaTime) > 0f) continue;
                    if (!Step(r)) routines.Remove(r);
                }
                Each("LateUpdate");
            }
            finally
            {
                inFrame = false;
                Input.keysUp.Clear();
                Input.touches = new Touch[0];
            }
            if (pendingLoad is int index)
            {
                pendingLoad = null;
                Load(index);
            }
        }

        internal static void Reset()
        {
            foreach (GameObject go in objects.Where(g => g.transform.parent == null).ToList()) Destroy(go);
            objects.Clear();
            builders.Clear();
            sceneIndices.Clear();
            deferred.Clear();
            routines.Clear();
            pendingLoad = null;
        }
    }

    /// <summary>
    /// Not Unity's API: the host's side, which the example and the tests use to do what the engine
    /// and the player do (register and load scenes, run frames, release keys, touch the screen).
    /// </summary>
    public static class Host
    {
        public static bool QuitRequested;
        public static readonly List<string> OpenedUrls = new List<string>();
        public static readonly List<(string id, double progress)> Achievements = new List<(string, double)>();

        /// <summary>Registers the builder that Application.LoadLevel runs for this scene.</summary>
        public static void AddScene(int index, string name, Action build)
        {
            Engine.builders[index] = build;
            if (name != null) Engine.sceneIndices[name] = index;
        }

        /// <summary>Runs a builder as a scene is built: its objects wake once it has returned.</summary>
        public static void Build(Action build) { Engine.Build(build); }

        /// <summary>Runs one frame of this many unscaled seconds.</summary>
        public static void Frame(float seconds = 0.02f) { Engine.Frame(seconds); }

        /// <summary>Runs frames of `step` seconds until `seconds` have passed.</summary>
        public static void Run(float seconds, float step = 0.02f)
        {
            for (float t = 0f; t < seconds - 1e-4f; t += step) Engine.Frame(step);
        }

        /// <summary>The key reads as released during the next frame.</summary>
        public static void ReleaseKey(string key) { Input.keysUp.Add(key.ToLowerInvariant()); }

        /// <summary>These touches are seen during the next frame.</summary>
        public static void Touch(params Touch[] touches) { Input.touches = touches; }

        /// <summary>An empty scene 0, time scale 1, no saved preferences, nobody signed in.</summary>
        public static void Reset()
        {
            Engine.Reset();
            Application.loadedLevel = 0;
            Time.timeScale = 1f;
            Time.time = 0f;
            Time.deltaTime = 0f;
            AudioListener.pause = false;
            AudioListener.volume = 1f;
            PlayerPrefs.DeleteAll();
            Input.keysUp.Clear();
            Input.touches = new Touch[0];
            QuitRequested = false;
            OpenedUrls.Clear();
            Achievements.Clear();
            Social.localUser = new SocialPlatforms.LocalUser();
        }
    }
}
