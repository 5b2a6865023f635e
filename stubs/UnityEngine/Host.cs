// Stand-in for the Unity engine (not Unity's code): the engine's loop and the host's part, an API of
// this stand-in's own that the start and the tests use to load scenes, run frames and act as the player.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 0.02f;

        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int? pendingScene;
        internal static KeyCode? keyDown;
        static bool building;

        public static int SceneIndex { get; private set; } = -1;
        public static bool HasQuit { get; internal set; }
        public static IEnumerable<GameObject> Objects => objects;
        public static IEnumerable<KeyValuePair<string, int>> Prefs => PlayerPrefs.Values.OrderBy(p => p.Key);

        public static void Register(int index, Action build) => builders[index] = build;

        // Every object goes but those given to DontDestroyOnLoad; then the scene is built, its objects awake and it runs
        // its first frame (starts, then Update) before it is shown.
        public static void Load(int index)
        {
            objects.RemoveAll(o => !o.Root().kept);
            building = true;
            try { builders[index](); }
            finally { building = false; }
            SceneIndex = index;
            Say("scene loaded: " + index);
            foreach (var root in objects.Where(o => o.transform.parent == null).ToList()) AwakeAll(root);
            StartPass();
            UpdatePass();
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame(null);
        }

        public static void Click(GameObject target) => Frame(() =>
        {
            SendAll(target, "OnMouseDown");
            SendAll(target, "OnMouseUp");
        });

        public static void Hit(GameObject other, GameObject trigger) => Frame(() => SendAll(trigger, "OnTriggerEnter", other.GetComponent<Collider>()));

        public static void Press(KeyCode key)
        {
            keyDown = key;
            try { Frame(null); }
            finally { keyDown = null; }
        }

        // The viewer closes the ad on screen; false when there is none.
        public static bool CloseAd(ShowResult result) => Advertisement.Close(result);

        // A new run: no objects, no prefs, no ad service state.
        public static void Reset()
        {
            objects.Clear();
            pendingScene = null;
            SceneIndex = -1;
            HasQuit = false;
            PlayerPrefs.DeleteAll();
            Advertisement.Reset();
            AudioListener.volume = 1;
        }

        // One frame: starts, FixedUpdate, what the player does, then the update pass.
        static void Frame(Action input)
        {
            if (HasQuit) return;
            StartPass();
            foreach (var b in Behaviours().Where(b => b.isActiveAndEnabled && b.started)) Send(b, "FixedUpdate");
            input?.Invoke();
            UpdatePass();
        }

        // Update, then the starts of what Update enabled, as the engine runs them before the frame ends; then a scene load asked for.
        static void UpdatePass()
        {
            foreach (var b in Behaviours())
            {
                if (!b.isActiveAndEnabled) continue;
                Start(b);
                Send(b, "Update");
            }
            StartPass();
            if (pendingScene is int index)
            {
                pendingScene = null;
                Load(index);
            }
        }

        static void StartPass()
        {
            foreach (var b in Behaviours().Where(b => b.isActiveAndEnabled)) Start(b);
        }

        static void Start(MonoBehaviour b)
        {
            if (b.started) return;
            b.started = true;
            Send(b, "Start");
        }

        internal static void AwakeAll(GameObject gameObject)
        {
            if (building || !gameObject.activeInHierarchy) return;
            foreach (var o in objects.Where(o => o.activeInHierarchy && o.IsWithin(gameObject)).ToList())
            {
                foreach (var b in o.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
                {
                    b.awoken = true;
                    Send(b, "Awake");
                }
            }
        }

        internal static List<MonoBehaviour> Behaviours() => objects.Where(o => o.activeInHierarchy)
            .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void SendAll(GameObject target, string message, params object[] args)
        {
            foreach (var b in target.components.OfType<MonoBehaviour>().ToList())
            {
                if (target.activeInHierarchy) Send(b, message, args);
            }
        }

        // Messages are found by name, private ones too; an exception is logged and the game goes on, as in the engine.
        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            var key = (b.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
            {
                messages[key] = method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            try { method?.Invoke(b, method.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Say("error: " + e.InnerException); }
        }

        internal static void Say(string line) => Console.WriteLine(line);
    }
}
