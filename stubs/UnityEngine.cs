// Stand-in for the Unity engine's core (UnityEngine): game objects, components, behaviours and the
// frame loop that calls them. It is not the engine: it runs the game's scripts as the engine would,
// with no rendering, physics or sound. The host (example/, tests/) drives it through Frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only name, tag, position and rotation carry over to an empty object, whereas Unity's
        /// Instantiate clones the original's components and children.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Frames.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>The first active object with the tag, or null.</summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Frames.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => Frames.Schedule(this, methodName, time, -1);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Frames.Schedule(this, methodName, time, repeatRate);

        public void CancelInvoke(string methodName) => Frames.Cancel(this, methodName);

        /// <summary>Runs the routine at once up to its first yield.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Frames.Resume(routine);
            return new Coroutine();
        }
    }

    public sealed class Coroutine { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>
    /// The host's side of the engine: one Step is one frame. In a frame: a pending scene load, Awake and
    /// Start, Update, the Invokes and coroutines that are due on scaled time, then sphere triggers.
    /// </summary>
    public static class Frames
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(double due, int frame, MonoBehaviour owner, string method, float repeat, IEnumerator routine)> timers =
            new List<(double, int, MonoBehaviour, string, float, IEnumerator)>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static double clock;
        static int frame;

        public static void Step(float dt = 0.02f)
        {
            SceneManagement.SceneManager.LoadPending();
            frame++;
            Time.deltaTime = dt * Time.timeScale;
            foreach (var b in Live()) if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
            foreach (var b in Live()) if (b.enabled && !b.started) { b.started = true; Call(b, "Start"); }
            foreach (var b in Live()) if (b.enabled && b.started) Call(b, "Update");
            clock += Time.deltaTime;
            Time.time = (float)clock;
            RunTimers();
            Triggers();
        }

        public static void Run(float seconds, float dt = 0.02f)
        {
            for (int i = (int)Math.Round(seconds / dt); i > 0; i--) Step(dt);
        }

        internal static void Clear()
        {
            objects.Clear();
            timers.Clear();
            touching.Clear();
        }

        internal static void Schedule(MonoBehaviour owner, string method, float time, float repeat) =>
            timers.Add((clock + time, frame, owner, method, repeat, null));

        internal static void Cancel(MonoBehaviour owner, string method) =>
            timers.RemoveAll(t => t.owner == owner && t.method == method);

        internal static void Resume(IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            double wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            timers.Add((clock + wait, frame, null, null, 0, routine));
        }

        static void RunTimers()
        {
            var due = timers.Where(t => t.due <= clock + 1e-6 && t.frame < frame).OrderBy(t => t.due).ToList();
            foreach (var t in due)
            {
                timers.Remove(t);
                if (t.routine != null) { Resume(t.routine); continue; }
                if (t.repeat >= 0) timers.Add((t.due + t.repeat, frame, t.owner, t.method, t.repeat, null));
                Call(t.owner, t.method);
            }
        }

        /// <summary>
        /// Any two enabled sphere colliders on active objects that overlap call OnTriggerEnter once
        /// per new contact, with no isTrigger or Rigidbody needed and no OnTriggerStay or
        /// OnTriggerExit, unlike Unity.
        /// </summary>
        static void Triggers()
        {
            var spheres = objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<SphereCollider>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < spheres.Count; i++)
                for (int j = i + 1; j < spheres.Count; j++)
                {
                    SphereCollider a = spheres[i], b = spheres[j];
                    if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    Enter(a, b);
                    Enter(b, a);
                }
            touching = now;
        }

        static void Enter(Collider self, Collider other)
        {
            foreach (var b in self.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(b, "OnTriggerEnter", other);
        }

        static List<MonoBehaviour> Live() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>Calls a method found by name at any access level, as the engine does.</summary>
        static void Call(MonoBehaviour target, string method, params object[] args)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// position is stored per object and moving a parent leaves its children where they are,
        /// whereas in Unity children move with their parent.
        /// </summary>
        public Vector3 position = Vector3.zero;
        public Quaternion rotation = Quaternion.identity;
        readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public Vector3 forward => rotation * Vector3.forward;

        public Vector3 localEulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        /// <summary>Rotates about the object's own axes.</summary>
        public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) => position = position + rotation * translation;

        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Transform target)
        {
            var direction = target.position - position;
            if (direction.x != 0 || direction.y != 0 || direction.z != 0) rotation = Quaternion.LookRotation(direction);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Only ints are kept, and only in memory for the run, whereas Unity's PlayerPrefs also
        /// store floats and strings and persist between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>For the host: the last URL opened, and whether Quit was asked.</summary>
        public static string openedURL;
        public static bool quitAsked;

        /// <summary>
        /// Quit and OpenURL only record the request, where Unity would quit the player or open the
        /// URL.
        /// </summary>
        public static void Quit() => quitAsked = true;
        public static void OpenURL(string url) => openedURL = url;
        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true once Play is called, whereas Unity resets it when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Animator : Behaviour { }
    public class Animation : Behaviour { }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main => Frames.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
    }
}
