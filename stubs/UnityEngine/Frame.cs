// Stand-in for the Unity engine's player loop (not the engine): scene registration and loading,
// one frame at a time, the held finger, and the box contacts that send OnCollisionEnter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Frame
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        internal static AsyncOperation loading;
        internal static Vector2? finger;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        /// <summary>Every object of the scene leaves, their coroutines stop, and the named scene is built.</summary>
        public static void LoadScene(string name)
        {
            objects.Clear();
            destroyed.Clear();
            coroutines.Clear();
            touching.Clear();
            scenes[name]();
        }

        public static void Hold(float x, float y)
        {
            finger = new Vector2(x, y);
        }

        public static void Lift()
        {
            finger = null;
        }

        /// <summary>Start, FixedUpdate, contacts, Update, animators and coroutines; then removals and a pending scene load.</summary>
        public static void Run()
        {
            var scene = objects.ToList();
            var routines = coroutines.ToList();
            var scripts = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var script in scripts.Where(s => !s.started && s.gameObject.activeInHierarchy))
            {
                script.started = true;
                call(script, "Start");
            }
            // Each frame here calls FixedUpdate exactly once, before Update, unlike Unity, which
            // runs it zero or more times per frame depending on the elapsed time.
            foreach (var script in scripts.Where(s => s.started && s.gameObject.activeInHierarchy))
                call(script, "FixedUpdate");
            contacts(scene);
            foreach (var script in scripts.Where(s => s.started && s.gameObject.activeInHierarchy))
                call(script, "Update");
            foreach (var animator in scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<Animator>())
                animator.time += Time.deltaTime;
            foreach (var c in routines.Where(c => objects.Contains(c.owner.gameObject)))
                if (!c.routine.MoveNext())
                    coroutines.Remove(c);
            coroutines.RemoveAll(c => destroyed.Contains(c.owner.gameObject));
            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            if (loading != null)
            {
                var load = loading;
                loading = null;
                LoadScene(load.sceneName);
                load.isDone = true;
            }
        }

        /// <summary>Two active solid objects touch when their x and their y both differ by less than 1.</summary>
        static void contacts(List<GameObject> scene)
        {
            var solid = scene.Where(o => o.activeInHierarchy && o.GetComponent<BoxCollider>() != null).ToList();
            var now = new HashSet<(GameObject, GameObject)>();
            for (int i = 0; i < solid.Count; i++)
                for (int j = i + 1; j < solid.Count; j++)
                {
                    GameObject a = solid[i], b = solid[j];
                    // Contact here is a fixed unit box test on positions that ignores collider
                    // size, scale and rigidbodies, unlike Unity, whose physics uses each
                    // collider's shape and sends collision messages only when a Rigidbody is
                    // involved.
                    if (Math.Abs(a.transform.position.x - b.transform.position.x) >= 1 || Math.Abs(a.transform.position.y - b.transform.position.y) >= 1)
                        continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b)))
                        continue;
                    enter(a, b);
                    enter(b, a);
                }
            touching = now;
        }

        static void enter(GameObject self, GameObject other)
        {
            foreach (var component in self.components.ToList())
                call(component, "OnCollisionEnter", new Collision { gameObject = other });
        }

        /// <summary>Calls a method found by name, public or private; false when the target has none.</summary>
        internal static bool call(object target, string name, params object[] values)
        {
            var key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return false;
            var arguments = method.GetParameters().Select((p, i) => p.ParameterType.IsInstanceOfType(values[i]) ? values[i] : Convert.ChangeType(values[i], p.ParameterType, CultureInfo.InvariantCulture));
            method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments.ToArray(), null);
            return true;
        }
    }
}
