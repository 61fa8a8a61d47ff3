// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which is not here: a plain scene of
// objects and components, in-memory PlayerPrefs and a frame clock, with only the members that the game's
// scripts and the start call. Nothing is drawn, no physics runs; Engine is the host side that Unity itself
// would be: it runs frames and clears the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>
        /// Only components can be destroyed here, removed at once; a GameObject argument fails the
        /// cast, unlike Unity, which also destroys GameObjects and delays destruction until after
        /// the current frame's Update.
        /// </summary>
        public static void Destroy(Object obj)
        {
            var component = (Component)obj;
            component.gameObject.components.Remove(component);
        }

        /// <summary>
        /// Only a null check here; Unity also gives false for an object that has been destroyed.
        /// </summary>
        public static implicit operator bool(Object obj) { return obj != null; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; }
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            var behaviour = component as MonoBehaviour;
            // Awake runs here even if the object is inactive, unlike Unity, which waits until the
            // object is activated.
            if (behaviour != null) behaviour.Call("Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined gives an empty array here, unlike Unity, which throws.
            return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(time, () => Call(methodName));
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(routine);
        }

        public static void print(object message) { Debug.Log(message); }

        // Messages such as Awake, Start, Update and Invoke's are found by their exact name, private ones too.
        internal void Call(string methodName)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, Type.EmptyTypes, null);
            if (method != null) method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent { get; private set; }
        public int childCount { get { return children.Count; } }

        public void SetParent(Transform newParent)
        {
            if (parent != null) parent.children.Remove(this);
            parent = newParent;
            if (parent != null) parent.children.Add(this);
        }

        public Transform GetChild(int index) { return children[index]; }

        public Transform FindChild(string childName) { return children.FirstOrDefault(c => c.name == childName); }

        public void LookAt(Transform target) { rotation = new Quaternion(target.position - position); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }

    // Holds only the direction that a rotation faces: LookAt sets it, and rotations are copied whole.
    public struct Quaternion
    {
        readonly Vector3 forward;

        internal Quaternion(Vector3 direction) { forward = direction * (1 / direction.magnitude); }

        public override string ToString() { return forward.ToString(); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only, unlike Unity, which saves them between runs.
        /// </summary>
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            object value;
            return prefs.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value) { prefs[key] = value; }

        public static string GetString(string key, string defaultValue = "")
        {
            object value;
            return prefs.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetString(string key, string value) { prefs[key] = value; }

        public static void DeleteAll() { prefs.Clear(); }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Screen
    {
        /// <summary>
        /// Ignores its arguments, unlike Unity, which changes the resolution.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen) { }
    }

    public static class Application
    {
        public static int? loadedLevel { get; internal set; }

        /// <summary>
        /// Only records the index and loads nothing, unlike Unity, which replaces the scene's
        /// objects.
        /// </summary>
        public static void LoadLevel(int index) { loadedLevel = index; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine("log: " + message); }
    }

    public class Rigidbody : Component
    {
        public float drag;
        public float mass = 1;
        public bool isKinematic;
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip played { get; private set; }

        /// <summary>
        /// Only records the clip and plays no sound, unlike Unity.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { played = clip; }
    }

    public class Animator : Behaviour
    {
        public string playing { get; private set; }

        public void Play(string stateName) { playing = stateName; }
    }

    public class Animation : Behaviour
    {
        public string playing { get; private set; }

        public void Play(string animation) { playing = animation; }

        public void CrossFade(string animation) { playing = animation; }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject { get; private set; }

        public Collision(GameObject gameObject) { this.gameObject = gameObject; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // The host side: what the Unity player does around the scripts.
    public static class Engine
    {
        public const float Step = 0.02f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Tuple<long, Action>> timers = new List<Tuple<long, Action>>();
        static long now; // scaled time in milliseconds, so that whole seconds stay exact

        internal static void Schedule(float seconds, Action action)
        {
            timers.Add(Tuple.Create(now + (long)Math.Round(seconds * 1000), action));
        }

        internal static void Resume(IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            var wait = routine.Current as WaitForSeconds;
            Schedule(wait == null ? 0 : wait.seconds, () => Resume(routine));
        }

        // Runs frames for the given seconds of real time at a fixed step: Start for behaviours not yet started
        // that are enabled on active objects, Update, then scaled time advances and what is due runs.
        public static void Run(float seconds)
        {
            for (long frame = (long)Math.Round(seconds / Step); frame > 0; frame--)
            {
                Time.deltaTime = Step * Time.timeScale;
                var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
                foreach (var behaviour in behaviours)
                {
                    if (behaviour.started || !behaviour.enabled || !behaviour.gameObject.activeInHierarchy) continue;
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                foreach (var behaviour in behaviours)
                {
                    if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy) behaviour.Call("Update");
                }
                now += (long)Math.Round(Step * 1000 * Time.timeScale);
                var due = timers.Where(t => t.Item1 <= now).OrderBy(t => t.Item1).ToList();
                timers.RemoveAll(due.Contains);
                foreach (var timer in due) timer.Item2();
            }
        }

        // Clears the scene, its timers and the clock, as a fresh start of the player does; PlayerPrefs stay.
        public static void Clear()
        {
            objects.Clear();
            timers.Clear();
            now = 0;
            Time.timeScale = 1;
            Application.loadedLevel = null;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
