// Stand-in for the Unity engine's scripting API (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement):
// not Unity's code, only the types and members that the game's scripts call, written from those calls.
// Objects, components and messages work as the engine runs them; what the engine would draw, play or
// simulate (materials, sound, animation, physics) is a plain holder of the values the scripts set.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static implicit operator bool(Object o) => Alive(o);
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>Destroyed at the end of the frame, with its children. Null is allowed.</summary>
        public static void Destroy(Object obj)
        {
            // Only a GameObject is queued here, so a component passed in is left in place, unlike
            // Unity, which removes that component.
            if (obj is GameObject g) Engine.doomed.Add(g);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour script && !Engine.building && activeInHierarchy) script.Enable();
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Awake and OnEnable when the object comes into the hierarchy, OnDisable when it leaves.</summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (Engine.building || was == activeInHierarchy) return;
            if (value) Engine.Wake(this); else Engine.Sleep(this);
        }

        /// <summary>
        /// Only an exact name matches here, while Unity's Find also takes a path through the
        /// hierarchy separated by '/'.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        /// <summary>
        /// A tag that no active object carries gives null here, while Unity throws for a tag that
        /// is not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

        public void SendMessage(string methodName) => Send(methodName, false, null);
        public void SendMessage(string methodName, object value) => Send(methodName, true, value);

        void Send(string methodName, bool hasValue, object value)
        {
            bool received = false;
            if (activeInHierarchy)
            {
                foreach (var mb in components.OfType<MonoBehaviour>().ToArray())
                {
                    var method = mb.GetType().GetMethods(MonoBehaviour.Any).FirstOrDefault(m =>
                        m.Name == methodName && m.GetParameters().Length <= (hasValue ? 1 : 0));
                    if (method == null) continue;
                    received = true;
                    var parameters = method.GetParameters();
                    mb.Call(method, parameters.Length == 0 ? null : new[] { Convert(value, parameters[0].ParameterType) });
                }
            }
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>A value that doesn't convert is handed on as it is, and the call's error is printed.</summary>
        static object Convert(object value, Type type)
        {
            try { return value == null || type.IsInstanceOfType(value) ? value : System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture); }
            catch (Exception) { return value; }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Transform parent { get; private set; }
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        /// <summary>Makes this a child of parent; the local position and rotation stay as they are.</summary>
        public void SetParent(Transform parent)
        {
            // Unlike Unity's SetParent, which keeps the world position and rotation by default,
            // this one lets the world values change with the new parent.
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 up => rotation * Vector3.up;
        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
        public Transform GetChild(int index) => children[index];
        public int GetChildCount() => children.Count;
    }

    public class MonoBehaviour : Component
    {
        internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal bool awoken, live, started;

        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => Engine.invokes.Add(new Engine.Timed(this, methodName, Engine.time + time, 0));
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.invokes.Add(new Engine.Timed(this, methodName, Engine.time + time, repeatRate));
        public void CancelInvoke() => Engine.invokes.RemoveAll(i => i.owner == this);

        internal void Enable()
        {
            if (!awoken) { awoken = true; Call("Awake"); }
            if (!live) { live = true; Call("OnEnable"); }
        }

        internal object Call(string methodName) => Call(GetType().GetMethod(methodName, Any, null, Type.EmptyTypes, null), null);

        /// <summary>An exception thrown by a script is printed and the frame goes on.</summary>
        internal object Call(MethodInfo method, object[] args)
        {
            try { return method?.Invoke(this, args); }
            catch (Exception e) { Console.WriteLine(e.InnerException ?? e); return null; }
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        /// <summary>The frame's step times timeScale.</summary>
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public static class Application
    {
        /// <summary>The scene is replaced at the end of the frame.</summary>
        public static void LoadLevel(string name) => Engine.nextScene = name;
        public static void Quit() { Debug.Log("Application.Quit"); Engine.quit = true; }
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    /// <summary>Kept in PlayerPrefs.txt in the working directory, one key=value a line.</summary>
    public static class PlayerPrefs
    {
        const string Path = "PlayerPrefs.txt";

        static Dictionary<string, int> Read()
        {
            var prefs = new Dictionary<string, int>();
            if (!System.IO.File.Exists(Path)) return prefs;
            foreach (var line in System.IO.File.ReadAllLines(Path))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && int.TryParse(line.Substring(eq + 1).Trim(), out int value)) prefs[line.Substring(0, eq).Trim()] = value;
            }
            return prefs;
        }

        public static int GetInt(string key) => Read().TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            var prefs = Read();
            prefs[key] = value;
            System.IO.File.WriteAllLines(Path, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Input
    {
        /// <summary>No device here: every axis rests at 0.</summary>
        public static float GetAxis(string axisName) => 0f;
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public class Material : Object { }
    public class Sprite : Object { }
    public static class RenderSettings { public static Material skybox; }
    public class Renderer : Component { public Material material; }
    public class AudioListener : Component { }
    public class AudioSource : Component
    {
        public bool isPlaying;
        /// <summary>
        /// isPlaying stays true once set and no clip plays, while in Unity it turns false when the
        /// clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }
    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }
    public class Rigidbody : Component { public Vector3 velocity; }
    public class WheelCollider : Component { public float rpm, suspensionDistance; }
    public class TextMesh : Component { public string text; }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
    public class Image : Component { public Sprite sprite; }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>The scripts only name this namespace; scenes are loaded through Application.LoadLevel.</summary>
    public static class SceneManager { }
}
