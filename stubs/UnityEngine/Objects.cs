// Stand-in for the Unity engine (not Unity's code): objects, components and the scene hierarchy.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static void DontDestroyOnLoad(Object target)
        {
            var gameObject = target as GameObject ?? (target as Component)?.gameObject;
            // The whole root is kept here even when a child is passed; Unity's DontDestroyOnLoad
            // works only on root objects and warns for others.
            gameObject.Root().kept = true;
        }

        // The object and its children leave the scene; this frame's passes, already under way, still reach them.
        public static void Destroy(Object target) => Host.objects.RemoveAll(o => o.IsWithin((GameObject)target));

        public static T[] FindObjectsOfType<T>() where T : Object =>
            Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            // Activation only awakes here; no OnEnable or OnDisable is ever sent, unlike Unity.
            if (value) Host.AwakeAll(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Host.AwakeAll(this);
            return component;
        }

        // "a/b/c" walks the hierarchy from a parent named a; only active objects are found.
        public static GameObject Find(string name)
        {
            var path = name.Split('/');
            return Host.objects.FirstOrDefault(o => o.activeInHierarchy && o.Matches(path));
        }

        bool Matches(string[] path)
        {
            var t = transform;
            for (int i = path.Length - 1; i >= 0; i--, t = t.parent)
            {
                if (t == null || t.gameObject.name != path[i]) return false;
            }
            return true;
        }

        internal GameObject Root() => transform.parent == null ? this : transform.parent.gameObject.Root();

        internal bool IsWithin(GameObject ancestor) => this == ancestor || (transform.parent != null && transform.parent.gameObject.IsWithin(ancestor));
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain value not tied to the parent: moving a parent leaves its children in place,
        /// unlike Unity.
        /// </summary>
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 right => rotation * Vector3.right;
        public Transform parent { get; private set; }

        public void SetParent(Transform parent) => this.parent = parent;
    }

    public class Collider : Component { }

    public class Sprite : Object { }
}
