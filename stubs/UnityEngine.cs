/*
 * Stand-in for Unity's engine (UnityEngine), which is not on these machines. It holds only the
 * members that the game's scripts call, plus Engine, through which the host in example/ builds a
 * scene, marks a prefab, steps a frame and sets the input. Nothing is rendered, no physics is
 * simulated and no sound is played.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>A copy named original.name + "(Clone)" whose parts are copies of the original's;
        /// the copy's references to the original's own parts point at the copy's, as Unity does.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)", false) { tag = original.tag, active = original.active };
            copy.components.Clear();
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance) { [original] = copy };
            foreach (Component part in original.components)
            {
                Component copied = part.Clone();
                copied.gameObject = copy;
                map[part] = copied;
                copy.components.Add(copied);
            }
            foreach (Component part in copy.components)
                for (Type type = part.GetType(); type != null; type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(part) is object value && map.TryGetValue(value, out object own))
                            field.SetValue(part, own);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Enter(copy);
            return copy;
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                Engine.destroyed.Add(gameObject);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (target is GameObject gameObject)
                gameObject.kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.Active().SelectMany(g => g.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true;
        internal bool kept;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A new object in the active scene.</summary>
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            if (inScene)
                Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public IReadOnlyList<Component> parts => components;

        public void SetActive(bool value)
        {
            active = value;
            if (value)
                Engine.Wake(this);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>A script added to an object of a running scene wakes at once; one added while
        /// the host builds a scene wakes when the scene is built, with its fields filled.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T part = new T { gameObject = this };
            components.Add(part);
            if (!Engine.loading && active && Engine.objects.Contains(this))
                Engine.Wake(this);
            return part;
        }

        public static GameObject Find(string name)
        {
            return Engine.Active().FirstOrDefault(g => g.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.Active().FirstOrDefault(g => g.tag == tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Active().Where(g => g.tag == tag).ToArray();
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

        internal virtual Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal override Component Clone()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Clone();
            copy.awoken = copy.started = false;
            return copy;
        }

        /// <summary>Calls the script's own Awake, Start, Update or OnDestroy, found by name as Unity
        /// does; an exception is logged and the frame goes on.</summary>
        internal void Call(string method)
        {
            MethodInfo found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                found?.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(GetType().Name + "." + method + ": " + e.InnerException);
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;
    }

    public class Sprite : Object
    {
        /// <summary>A named blank: the art is not here.</summary>
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public float mass = 1;
        /// <summary>What it was given; nothing moves.</summary>
        public List<Vector2> forces = new List<Vector2>();
        public List<float> torques = new List<float>();

        public void AddForce(Vector2 force)
        {
            forces.Add(force);
        }

        public void AddTorque(float torque)
        {
            torques.Add(torque);
        }

        internal override Component Clone()
        {
            Rigidbody2D copy = (Rigidbody2D)base.Clone();
            copy.forces = new List<Vector2>(forces);
            copy.torques = new List<float>(torques);
            return copy;
        }
    }

    public class Animator : Component
    {
        public Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public List<string> triggers = new List<string>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        internal override Component Clone()
        {
            Animator copy = (Animator)base.Clone();
            copy.bools = new Dictionary<string, bool>(bools);
            copy.triggers = new List<string>(triggers);
            return copy;
        }
    }

    /// <summary>A camera at z = -10: a screen point is given in world units.</summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3(position.x, position.y, position.z - 10);
        }
    }

    public struct RaycastHit2D
    {
        public Transform transform { get; internal set; }
    }

    public static class Physics2D
    {
        /// <summary>The active objects with a Rigidbody2D within distance of the origin, nearest first.</summary>
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance)
        {
            return Engine.Active().Where(g => g.GetComponent<Rigidbody2D>() != null)
                .Select(g => (g, d: Vector3.Distance(g.transform.position, new Vector3(origin.x, origin.y, g.transform.position.z))))
                .Where(h => h.d <= distance).OrderBy(h => h.d)
                .Select(h => new RaycastHit2D { transform = h.g.transform }).ToArray();
        }
    }

    public enum KeyCode
    {
        Space = 32
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        internal static bool mouseDown;
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        /// <summary>True only in the frame of the click.</summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>max is excluded.</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>The file that keeps them across runs, if the host names one.</summary>
        public static string path;
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values => values ??= path != null && File.Exists(path)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
            : new Dictionary<string, string>();

        /// <summary>A missing key reads 0.</summary>
        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out string value) && int.TryParse(value, out int number) ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static string GetString(string key)
        {
            return Values.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
            Write();
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
            Write();
        }

        internal static void Forget()
        {
            values = null;
        }

        static void Write()
        {
            if (path != null)
                File.WriteAllText(path, JsonSerializer.Serialize(values));
        }
    }

    /// <summary>What Unity's player loop does, driven by the host: the scene's objects, the frame
    /// and the input.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static bool loading;
        internal static string pendingScene;
        internal static string activeScene = "";

        /// <summary>The host's table: builds the scene of that name into the empty scene.</summary>
        public static Action<string> sceneBuilder;

        public static List<GameObject> Active()
        {
            return objects.Where(g => g.active).ToList();
        }

        /// <summary>An object that is not in the scene, to be instantiated.</summary>
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        /// <summary>Loads the scene now, as at the end of a frame.</summary>
        public static void Load(string scene)
        {
            Gone(objects.Where(g => !g.kept));
            activeScene = scene;
            loading = true;
            try
            {
                sceneBuilder(scene);
            }
            finally
            {
                loading = false;
            }
            foreach (GameObject g in Active())
                Wake(g);
        }

        /// <summary>A left click at the world point (x, y), then one frame.</summary>
        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.mouseDown = true;
            try
            {
                Frame();
            }
            finally
            {
                Input.mouseDown = false;
            }
        }

        /// <summary>The key is held for one frame.</summary>
        public static void Hold(KeyCode key)
        {
            Input.held.Add(key);
            try
            {
                Frame();
            }
            finally
            {
                Input.held.Remove(key);
            }
        }

        /// <summary>Start before a script's first Update, then the given input (a button's click,
        /// as the event system makes it), then Update, on active objects; at the end, destroyed
        /// objects go and a scene load takes effect.</summary>
        public static void Frame(Action input = null)
        {
            List<GameObject> live = Active();
            foreach (GameObject g in live)
                foreach (MonoBehaviour script in g.components.OfType<MonoBehaviour>().ToList())
                    if (g.active && !script.started)
                    {
                        script.started = true;
                        script.Call("Start");
                    }
            try
            {
                input?.Invoke();
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
            foreach (GameObject g in live)
                foreach (MonoBehaviour script in g.components.OfType<MonoBehaviour>().ToList())
                    if (g.active && script.started)
                        script.Call("Update");
            Gone(objects.Where(destroyed.Contains));
            destroyed.Clear();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                Load(scene);
            }
        }

        /// <summary>Empties the scene and forgets the PlayerPrefs held in memory.</summary>
        public static void Reset()
        {
            objects.Clear();
            destroyed.Clear();
            pendingScene = null;
            activeScene = "";
            PlayerPrefs.Forget();
        }

        internal static void Enter(GameObject g)
        {
            objects.Add(g);
            if (g.active)
                Wake(g);
        }

        /// <summary>The objects leave the scene; their scripts that woke get OnDestroy, as in Unity.</summary>
        static void Gone(IEnumerable<GameObject> leaving)
        {
            List<GameObject> gone = leaving.ToList();
            objects.RemoveAll(gone.Contains);
            foreach (GameObject g in gone)
                foreach (MonoBehaviour script in g.components.OfType<MonoBehaviour>().ToList())
                    if (script.awoken)
                        script.Call("OnDestroy");
        }

        internal static void Wake(GameObject g)
        {
            foreach (MonoBehaviour script in g.components.OfType<MonoBehaviour>().ToList())
                if (!script.awoken)
                {
                    script.awoken = true;
                    script.Call("Awake");
                }
        }
    }
}
