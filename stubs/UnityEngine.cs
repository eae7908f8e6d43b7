// A plain stand-in of the Unity engine, not a rebuilt Unity: only the members that the scripts in src/ call,
// and Engine, through which the host (example/, tests) runs frames, presses keys and loads scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        internal virtual bool Destroyed => destroyed;

        /// <summary>
        /// Removes the object and its children at once and ignores components, unlike Unity, which
        /// destroys after the current frame's updates and removes a component that is passed to it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                gameObject.destroyed = true;
                Engine.objects.Remove(gameObject);
                gameObject.transform.children.ToList().ForEach(child => Destroy(child.gameObject));
            }
        }

        /// <summary>
        /// Only a GameObject is accepted here and a component fails the cast, while Unity keeps the
        /// component's GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        // As in Unity, a destroyed object equals null.
        static bool Alive(Object obj) => !ReferenceEquals(obj, null) && !obj.Destroyed;
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => this == other as Object;
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Awake waits here for the next Engine.Frame, while Unity calls it during AddComponent on
        /// an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Only objects active in the hierarchy.
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool Destroyed => gameObject.destroyed;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        // A direct child, inactive ones too.
        public Transform Find(string name) => children.FirstOrDefault(child => child.name == name);
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((Engine.time + time, this, methodName));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory, unlike Unity, which saves them between runs.
        /// </summary>
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }

    public enum KeyCode { Escape, Q }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Stop, unlike Unity, where a clip that does not loop ends by
        /// itself.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    // The host's side of the engine: the objects, the player loop, the keys it presses and the scene loader it sets.
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static Action<string> sceneLoader;
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static readonly List<(double due, MonoBehaviour target, string method)> invokes = new List<(double, MonoBehaviour, string)>();
        internal static double time;

        // The key is down during the next frame only.
        public static void Press(KeyCode key) => keys.Add(key);

        // One frame in Unity's order: every Awake, then each first Start, then Update, then the Invokes whose time has come.
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds;
            time += seconds;
            Each("Awake", behaviour => !behaviour.awoken && (behaviour.awoken = true));
            Each("Start", behaviour => behaviour.awoken && !behaviour.started && (behaviour.started = true));
            Each("Update", behaviour => behaviour.started);
            foreach (var invoke in invokes.Where(invoke => invoke.due <= time).ToList())
            {
                invokes.Remove(invoke);
                if (invoke.target != null)
                {
                    Call(invoke.target, invoke.method);
                }
            }
            keys.Clear();
        }

        // A fresh start: no objects, prefs, time, keys or Invokes.
        public static void Reset()
        {
            objects.ToList().ForEach(Object.Destroy);
            invokes.Clear();
            keys.Clear();
            time = 0;
            PlayerPrefs.DeleteAll();
        }

        static void Each(string method, Func<MonoBehaviour, bool> due)
        {
            foreach (MonoBehaviour behaviour in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
            {
                if (behaviour != null && behaviour.gameObject.activeInHierarchy && due(behaviour))
                {
                    Call(behaviour, method);
                }
            }
        }

        static void Call(MonoBehaviour target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Unloads and rebuilds at once, while Unity completes a LoadScene in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Console.WriteLine("LoadScene " + sceneName);
            Engine.objects.Where(o => o.transform.parent == null && !o.kept).ToList().ForEach(Object.Destroy);
            Engine.sceneLoader?.Invoke(sceneName);
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action listeners;

        public void AddListener(Action call) => listeners += call;
        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Button : Behaviour
    {
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
    }
}
