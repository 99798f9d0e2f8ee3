// Stand-in for the Unity engine (UnityEngine), not the engine itself: the members the game's scripts
// use, so that they build and run here. Host.cs does the host's part and runs the frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }

        /// <summary>
        /// Destruction is immediate in this stub: the object is marked and removed during the call.
        /// Unity defers destruction until after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) { go.DestroyTree(); return; }
            Component c = (Component)obj;
            c.destroyed = true;
            c.gameObject.components.Remove(c);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).keep = true;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool keep;
        bool active = true;
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            active = value;
            if (!value) Host.StopInactive();
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T found) return found;
            return null;
        }

        /// <summary>
        /// In this stub Awake waits for Host.Frame, unlike Unity, which runs Awake inside
        /// AddComponent on an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this, name = name };
            components.Add(c);
            return c;
        }

        // Calls the method on each component that has one, private ones too, as Unity does.
        public void SendMessage(string methodName, object value)
        {
            // A method that no component has is skipped silently in this stub, whereas Unity's
            // SendMessage with its default options logs an error.
            foreach (Component c in components.ToArray())
                Call(c, methodName, value);
        }

        internal static void Call(Component c, string methodName, params object[] args)
        {
            MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null && !c.destroyed) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal bool Kept() { return keep || (transform.parent != null && transform.parent.gameObject.Kept()); }

        internal void DestroyTree()
        {
            destroyed = true;
            scene.Remove(this);
            foreach (Component c in components) c.destroyed = true;
            foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyTree();
            if (transform.parent != null) transform.parent.children.Remove(transform);
            Host.StopInactive();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public bool CompareTag(string tag) { return gameObject.tag == tag; }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // Runs the coroutine at once up to its first yield, as Unity does; Host.Frame goes on with it.
        public void StartCoroutine(System.Collections.IEnumerator routine) { Host.Run(routine, this); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 euler;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        /// <summary>
        /// Matches a direct child's name only, whereas Unity's Find also follows a path such as
        /// "a/b".
        /// </summary>
        public Transform Find(string n) { return children.Find(c => c.gameObject.name == n); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            parentTransform?.children.Remove(this);
            parentTransform = p;
            p?.children.Add(this);
            if (worldPositionStays) position = world;
        }

        // Translation only: a child's world position is its parent's plus its own local one.
        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        // Euler angles, not composed along parents.
        public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }
        public Quaternion localRotation { get { return Quaternion.Euler(euler); } set { localEulerAngles = value.eulerAngles; } }

        public Vector3 localEulerAngles
        {
            get { return euler; }
            set { euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        static float Wrap(float angle)
        {
            angle %= 360;
            return angle < 0 ? angle + 360 : angle;
        }

        public void Rotate(float x, float y, float z) { localEulerAngles += new Vector3(x, y, z); }

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            double toDegrees = 180 / Math.PI;
            localEulerAngles = new Vector3((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * toDegrees),
                (float)(Math.Atan2(d.x, d.z) * toDegrees), 0);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 d = target - current;
            float length = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
            return length <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / length);
        }

        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
    }

    public static class Mathf
    {
        public static float Round(float f) { return (float)Math.Round(f); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public static class Time
    {
        // The frame's seconds times timeScale; Host.Frame sets it.
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Application
    {
        public static string loadedLevelName;

        // Unloads the scene, but what DontDestroyOnLoad keeps; the host then builds the named scene.
        public static void LoadLevel(string name)
        {
            // Objects are destroyed during the call in this stub, whereas Unity finishes a level
            // load after the current frame.
            foreach (GameObject go in GameObject.scene.ToArray())
                if (go && !go.Kept()) Object.Destroy(go);
            loadedLevelName = name;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the process, whereas Unity's PlayerPrefs keeps them
        /// between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out int v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class Collision
    {
        public GameObject gameObject;
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezePosition = 14,
        FreezeRotation = 112,
        FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public class Material : Object { }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
    }

    public class Animation : Behaviour { }

    public class AudioClip : Object { }

    // There is no sound device: a clip played is not heard.
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) { }
    }

    public class Sprite : Object { }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour { }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}
