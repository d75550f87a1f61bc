// Stand-in for the Unity engine's player loop (not Unity's code): it holds the scene's objects, runs
// the scripts' Awake, OnEnable, Start, Update and LateUpdate, Invoke and coroutines on scaled game
// time, destroys objects and swaps scenes at the end of a frame. A host registers a builder for each
// scene, which makes its objects and sets their fields, and then plays frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal sealed class Timed
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal readonly IEnumerator routine;
            internal double at;
            internal readonly float repeat;

            internal Timed(MonoBehaviour owner, string method, double at, float repeat) { this.owner = owner; this.method = method; this.at = at; this.repeat = repeat; }
            internal Timed(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }
        }

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static readonly List<Timed> invokes = new List<Timed>();
        static readonly List<Timed> coroutines = new List<Timed>();
        internal static double time;
        internal static bool building;
        internal static string nextScene;

        /// <summary>True once Application.Quit has been called.</summary>
        public static bool quit;

        /// <summary>The objects of the scene without a parent, in the order they were made.</summary>
        public static IEnumerable<GameObject> Roots => objects.Where(g => g.transform.parent == null);

        public static void Register(string scene, Action builder) => builders[scene] = builder;

        /// <summary>Replaces the scene now: the builder runs, then Awake and OnEnable on what is active.</summary>
        public static void Load(string scene)
        {
            foreach (var g in objects.ToArray()) Kill(g);
            objects.Clear();
            invokes.Clear();
            coroutines.Clear();
            nextScene = null;
            RenderSettings.skybox = null;
            building = true;
            try { builders[scene](); }
            finally { building = false; }
            foreach (var root in Roots.ToArray()) Wake(root);
        }

        /// <summary>Plays frames of step seconds (before timeScale) for the given time.</summary>
        public static void Run(float seconds, float step = 0.02f)
        {
            for (int i = (int)Math.Round(seconds / step); i > 0 && !quit; i--) Frame(step);
        }

        public static void Frame(float step)
        {
            Time.deltaTime = step * Time.timeScale;
            time += Time.deltaTime;
            var live = objects.SelectMany(g => g.components).OfType<MonoBehaviour>().Where(m => m.live).ToArray();
            foreach (var m in live.Where(m => !m.started && m.live))
            {
                m.started = true;
                if (m.Call("Start") is IEnumerator routine) StartCoroutine(m, routine);
            }
            foreach (var m in live.Where(m => m.live)) m.Call("Update");
            foreach (var due in invokes.Where(i => i.at <= time + 1e-6).OrderBy(i => i.at).ToArray())
            {
                if (due.repeat > 0) due.at += due.repeat; else invokes.Remove(due);
                due.owner.Call(due.method);
            }
            foreach (var due in coroutines.Where(c => c.at <= time + 1e-6).ToArray())
            {
                coroutines.Remove(due);
                if (due.owner.live) StartCoroutine(due.owner, due.routine);
            }
            foreach (var m in live.Where(m => m.live)) m.Call("LateUpdate");
            EndOfFrame();
        }

        /// <summary>Destroys what Object.Destroy was given, then loads the scene that LoadLevel asked for.</summary>
        public static void EndOfFrame()
        {
            foreach (var g in doomed.ToArray()) Kill(g);
            doomed.Clear();
            if (nextScene != null) Load(nextScene);
        }

        static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            bool more;
            try { more = routine.MoveNext(); }
            catch (Exception e) { Console.WriteLine(e); return; }
            if (more) coroutines.Add(new Timed(owner, routine) { at = time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f) });
        }

        internal static void Wake(GameObject g)
        {
            if (!g.activeInHierarchy || g.destroyed) return;
            foreach (var m in g.components.OfType<MonoBehaviour>().ToArray()) m.Enable();
            foreach (var child in g.transform.children.ToArray()) Wake(child.gameObject);
        }

        internal static void Sleep(GameObject g)
        {
            foreach (var m in g.components.OfType<MonoBehaviour>().Where(m => m.live).ToArray())
            {
                m.live = false;
                m.Call("OnDisable");
            }
            foreach (var child in g.transform.children.ToArray()) Sleep(child.gameObject);
        }

        static void Kill(GameObject g)
        {
            if (g.destroyed) return;
            foreach (var child in g.transform.children.ToArray()) Kill(child.gameObject);
            g.destroyed = true;
            foreach (var c in g.components) c.destroyed = true;
            foreach (var m in g.components.OfType<MonoBehaviour>()) m.live = false;
            g.transform.SetParent(null);
            objects.Remove(g);
            invokes.RemoveAll(i => i.owner.gameObject == g);
        }
    }
}
