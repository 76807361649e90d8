// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement), the host
// program that the scripts in src/ run in; Unity cannot run here and is not rebuilt. It holds only
// what src/ and the host part in example/ use: objects, the frame, scenes, prefabs, saved
// preferences and input. Engine is the host's side: it runs a frame and starts a run afresh.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class HideInInspector : Attribute { }
    public class SerializeField : Attribute { }

    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => o != null && !(o is Component c ? c.gameObject.destroyed : o.destroyed);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be cloned here: passing a component fails the cast, whereas
            // Unity clones the component's whole object and returns the copied component.
            GameObject clone = ((GameObject)original).Clone(null);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.AwakeNew();
            return clone;
        }

        public static void Destroy(Object o)
        {
            // Destruction is immediate here, taking the object off the live list at once, whereas
            // Unity delays it to the end of the current frame; a component passed in fails this
            // cast, whereas Unity removes just that component.
            GameObject gameObject = (GameObject)o;
            gameObject.transform.parent = null;
            Engine.Unlist(gameObject, true);
        }

        public static T[] FindObjectsOfType<T>() where T : Object =>
            Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        /// <summary>
        /// Any object is kept here, whereas Unity keeps only root objects and warns about others.
        /// </summary>
        public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).keep = true;

        internal Object Copy() => (Object)MemberwiseClone();
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool keep;
        bool active = true;
        public Transform transform;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        Component Add(Component component)
        {
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        internal GameObject Clone(Transform parent)
        {
            GameObject clone = new GameObject(name) { active = active };
            clone.transform.parent = parent;
            foreach (Component component in components.Where(c => !(c is Transform)))
                clone.Add((Component)component.Copy());
            foreach (Transform child in transform.children)
                child.gameObject.Clone(clone.transform);
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.GetComponent<T>();
                if (found != null) return found;
            }
            return default;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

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
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(string methodName) => Engine.Run(this, (IEnumerator)Engine.Call(this, methodName));

        public static void print(object message) => Debug.Log(message);
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states;
        public string playing;

        /// <summary>
        /// The clip counts as playing at once and fadeLength is ignored, whereas Unity blends into
        /// the clip over that many seconds.
        /// </summary>
        public void CrossFade(string clip, float fadeLength) => playing = clip;

        public AnimationState this[string clip]
        {
            get
            {
                states ??= new Dictionary<string, AnimationState>();
                // Any clip name gets a new state here with speed 1, whereas Unity returns null for
                // a clip the Animation does not hold.
                if (!states.ContainsKey(clip)) states[clip] = new AnimationState();
                return states[clip];
            }
        }
    }

    public class AnimationState
    {
        public float speed = 1;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Quaternion { }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
        public static Color black => new Color(0, 0, 0);
        public static Color red => new Color(1, 0, 0);
    }

    public static class Mathf
    {
        public static float Floor(float f) => MathF.Floor(f);
        public static int FloorToInt(float f) => (int)MathF.Floor(f);
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float timeScale = 1, deltaTime, time;
    }

    public static class Debug
    {
        /// <summary>Everything logged this run, for the host to read back.</summary>
        public static List<string> logged = new List<string>();

        public static void Log(object message)
        {
            logged.Add(message.ToString());
            Console.WriteLine(message);
        }
    }

    public static class Input
    {
        /// <summary>The keys the host holds down for the next frame.</summary>
        public static HashSet<string> held = new HashSet<string>();
        public static bool GetKey(string name) => held.Contains(name);
    }

    /// <summary>Kept in memory for the run; Save has nothing more to do.</summary>
    public static class PlayerPrefs
    {
        public static SortedDictionary<string, int> values = new SortedDictionary<string, int>();
        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void Save() { }
    }

    public static class Application
    {
        public static string loadedLevelName;
        public static int loadedLevel => SceneManagement.SceneManager.names.IndexOf(loadedLevelName);
        public static bool hasQuit;

        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        public static void LoadLevel(int index) => LoadLevel(SceneManagement.SceneManager.names[index]);
        public static void OpenURL(string url) => Debug.Log("Open URL: " + url);

        public static void Quit()
        {
            hasQuit = true;
            Debug.Log("Quit");
        }
    }

    /// <summary>Gives the prefabs that the host registered by name.</summary>
    public static class Resources
    {
        static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static void Register(string name, GameObject prefab)
        {
            Engine.Unlist(prefab, false);
            prefabs[name] = prefab;
        }

        public static Object Load(string name) => prefabs.GetValueOrDefault(name);
        /// <summary>
        /// The type is ignored here, whereas Unity returns only an asset of that type.
        /// </summary>
        public static Object Load(string name, Type type) => Load(name);
    }

    /// <summary>The host's side of the engine: the frame as Unity runs it, and a fresh start.</summary>
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static List<Routine> routines = new List<Routine>();
        internal static string pendingScene;
        static int frameCount;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
            public int frame;
        }

        /// <summary>One frame of 1/60 s: Start, Update, coroutines, then a scene load.</summary>
        public static void Frame()
        {
            frameCount++;
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> scripts = Scripts().ToList();
            foreach (MonoBehaviour script in scripts.Where(s => s && !s.started && s.isActiveAndEnabled))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in scripts.Where(s => s && s.started && s.isActiveAndEnabled))
                Call(script, "Update");
            foreach (Routine routine in routines.ToList().Where(r => r.frame < frameCount && Time.time >= r.resumeAt))
            {
                routines.Remove(routine);
                if (routine.owner) Run(routine.owner, routine.body);
            }
            if (pendingScene != null) LoadPending();
            Input.held.Clear();
        }

        /// <summary>Ends every object, coroutine, preference and log: a new run.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToList()) Unlist(g, true);
            routines.Clear();
            pendingScene = null;
            PlayerPrefs.values.Clear();
            Input.held.Clear();
            Debug.logged.Clear();
            Time.timeScale = 1;
            Application.loadedLevelName = null;
            Application.hasQuit = false;
        }

        static void LoadPending()
        {
            string scene = pendingScene;
            pendingScene = null;
            foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.keep).ToList())
                Object.Destroy(g);
            Application.loadedLevelName = scene;
            Debug.Log("Scene: " + scene);
            SceneManagement.SceneManager.builders[scene]();
            AwakeNew();
        }

        static IEnumerable<MonoBehaviour> Scripts() => objects.SelectMany(g => g.components).OfType<MonoBehaviour>();

        /// <summary>Awake on the scripts created since the last call: after a scene's build or a clone.</summary>
        internal static void AwakeNew()
        {
            // Awake reaches every new script here, even on an inactive object, whereas Unity calls
            // Awake only once the object is active.
            foreach (MonoBehaviour script in Scripts().Where(s => !s.awoken).ToList())
            {
                script.awoken = true;
                Call(script, "Awake");
            }
        }

        internal static void Unlist(GameObject gameObject, bool destroy)
        {
            objects.Remove(gameObject);
            gameObject.destroyed = destroy;
            foreach (Transform child in gameObject.transform.children) Unlist(child.gameObject, destroy);
        }

        internal static object Call(MonoBehaviour script, string method) =>
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);

        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            if (!body.MoveNext()) return;
            float wait = (body.Current as WaitForSeconds)?.seconds ?? 0;
            routines.Add(new Routine { owner = owner, body = body, resumeAt = Time.time + wait, frame = frameCount });
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static List<string> names = new List<string>();
        internal static Dictionary<string, Action> builders = new Dictionary<string, Action>();

        /// <summary>The host's builder of a scene's objects; the order of registration is the build order.</summary>
        public static void Register(string name, Action build)
        {
            if (!names.Contains(name)) names.Add(name);
            builders[name] = build;
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string name) => Engine.pendingScene = name;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color;
    }

    public class Image : Component
    {
        public float fillAmount;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}
