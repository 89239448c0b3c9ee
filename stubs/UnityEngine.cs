// Stand-in for the Unity engine's scripting API (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement),
// not the engine: only the members the scripts in src/ call, plus what a host (example/, tests/) needs to lay
// out a scene, run it frame by frame and read the results. No renderer, physics solver, audio or device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the stand-in: the loaded scene's objects, the frame loop and the Invoke queue.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour script, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        static float clock;

        /// <summary>
        /// Runs one frame of the given seconds: Start for scripts not yet started, then FixedUpdate and
        /// Update, then the scaled clock moves on and the invokes that are due are called.
        /// </summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            var scripts = objects.ToList().SelectMany(o => o.scripts).ToList();
            foreach (var phase in new[] { "Start", "FixedUpdate", "Update" })
            {
                foreach (var script in scripts)
                {
                    if (script.enabled && script.gameObject.activeInHierarchy && (phase == "Start") != script.started)
                    {
                        script.started = true;
                        script.Call(phase);
                    }
                }
            }
            Input.EndFrame();
            if (Time.timeScale == 0)
            {
                return;
            }
            clock += Time.deltaTime;
            foreach (var due in invokes.Where(i => i.at <= clock).OrderBy(i => i.at).ToList())
            {
                invokes.Remove(due);
                if (!due.script.destroyed)
                {
                    due.script.Call(due.method);
                }
            }
        }

        /// <summary>
        /// Back to a new engine, as for a test: no objects (kept ones too), no invokes, no prefs, time and audio running.
        /// </summary>
        public static void Reset()
        {
            objects.ToList().ForEach(o => o.Leave());
            invokes.Clear();
            clock = 0f;
            Time.timeScale = 1f;
            PlayerPrefs.DeleteAll();
            AudioListener.pause = false;
            Application.openedURLs.Clear();
        }

        internal static void Invoke(MonoBehaviour script, string method, float delay)
        {
            invokes.Add((script, method, clock + delay));
        }

        internal static bool IsInvoking(MonoBehaviour script, string method)
        {
            return invokes.Any(i => ReferenceEquals(i.script, script) && i.method == method);
        }
    }

    public class Object
    {
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            (obj as GameObject)?.Leave();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
        static Object Live(Object o) => o is null || o.destroyed ? null : o;
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool active = true;
        internal bool kept;
        public string name;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeInHierarchy => active && !destroyed;
        internal IEnumerable<MonoBehaviour> scripts => components.OfType<MonoBehaviour>();

        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>
        /// Attaches a component as a scene would and calls its Awake at once.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            component.Call("Awake");
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the named method, public or private, on each component of this object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToList())
            {
                component.Call(methodName, value);
            }
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
        }

        internal void Leave()
        {
            destroyed = true;
            components.ForEach(c => c.destroyed = true);
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal void Call(string method, object value = null)
        {
            var found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            found?.Invoke(this, found.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.Invoke(this, methodName, time);
        }

        public bool IsInvoking(string methodName)
        {
            return Engine.IsInvoking(this, methodName);
        }
    }

    public class Transform : Component
    {
        public Vector3 eulerAngles;

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
        }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        /// <summary>
        /// The state last played.
        /// </summary>
        public string currentState { get; private set; }

        public void Play(string stateName)
        {
            currentState = stateName;
        }

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        public float GetFloat(string name)
        {
            return floats.TryGetValue(name, out var value) ? value : 0f;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;

        /// <summary>
        /// Changes the velocity as one physics step of this force would.
        /// </summary>
        public void AddForce(Vector3 force)
        {
            velocity = velocity + force * (Time.fixedDeltaTime / mass);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0f, 1f, 0f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> store = new Dictionary<string, object>();

        public static int GetInt(string key) => store.TryGetValue(key, out var value) && value is int i ? i : 0;
        public static string GetString(string key, string defaultValue = "") => store.TryGetValue(key, out var value) && value is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => store[key] = value;
        public static void SetString(string key, string value) => store[key] = value;
        public static void DeleteAll() => store.Clear();
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// The addresses asked for, in order; there is no browser here.
        /// </summary>
        public static readonly List<string> openedURLs = new List<string>();

        public static string loadedLevelName { get; private set; } = "";
        public static int targetFrameRate { get; set; } = -1;
        public static bool quitRequested { get; private set; }

        /// <summary>
        /// Every object not kept by DontDestroyOnLoad leaves; the host lays out the new scene's objects.
        /// </summary>
        public static void LoadLevel(string name)
        {
            Engine.objects.Where(o => !o.kept).ToList().ForEach(o => o.Leave());
            loadedLevelName = name;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
            openedURLs.Add(url);
        }

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
    }

    public static class Handheld
    {
        public static int vibrations { get; private set; }

        public static void Vibrate()
        {
            vibrations++;
        }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        /// <summary>
        /// True only in the frame after the key went down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

        /// <summary>
        /// The host presses (true) or releases (false) a key.
        /// </summary>
        public static void Hold(KeyCode key, bool down)
        {
            if (!down) held.Remove(key); else if (held.Add(key)) pressed.Add(key);
        }

        internal static void EndFrame() => pressed.Clear();
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Application.LoadLevel(sceneName);
        }
    }
}

// Named by the scripts' usings only.
namespace UnityEngine.Video
{
}
