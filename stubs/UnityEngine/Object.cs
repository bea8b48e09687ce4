// Stand-in for the Unity engine's objects, components and scripts (not the engine): only the
// members that the game scripts call, plus a parent link so that hidden panels hide their children.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Clones a prefab into the scene: name + "(Clone)", its transform, each component copied, not yet started.</summary>
        public static Object Instantiate(Object original)
        {
            var prefab = (GameObject)original;
            var clone = new GameObject(prefab.name + "(Clone)");
            clone.transform.position = prefab.transform.position;
            clone.transform.eulerAngles = prefab.transform.eulerAngles;
            clone.transform.localScale = prefab.transform.localScale;
            foreach (var component in prefab.components)
            {
                var copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                copy.started = false;
                clone.components.Add(copy);
            }
            return clone;
        }

        /// <summary>The object leaves the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            Frame.destroyed.Add((GameObject)obj);
        }
    }

    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        /// <summary>A new object joins the loaded scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Frame.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>An active scene object of exactly that name, else null.</summary>
        public static GameObject Find(string name)
        {
            return Frame.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        /// <summary>Calls the method, public or private, on each component that has it, the values converted to its parameter types.</summary>
        public void SendMessage(string methodName, params object[] values)
        {
            bool received = false;
            foreach (var component in components.ToList())
                received |= Frame.call(component, methodName, values);
            if (!received)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Transform
    {
        public GameObject gameObject;
        public Transform parent;
        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool started;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }

        /// <summary>Runs the routine to its first yield; a yield resumes it in the next frame.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                Frame.coroutines.Add((this, routine));
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>Stand-in only: the example registers a prefab, which leaves the scene.</summary>
        public static void Add(string path, GameObject prefab)
        {
            Frame.objects.Remove(prefab);
            prefabs[path] = prefab;
        }

        public static Object Load(string path, System.Type systemTypeInstance)
        {
            return prefabs[path];
        }
    }
}
