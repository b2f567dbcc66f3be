/*
 * Stand-in for the Unity engine's player loop and services (not Unity itself): Engine runs frames
 * and delivers messages the way the host would; Time, Input, Application, Screen, Debug, Resources
 * and PlayerPrefs carry only the members that src/ calls. The start sets Input and Application,
 * which on a phone come from the device. Resources.Load returns blank placeholders: the game's art
 * and sounds are not here.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    /// <summary>The host's frame loop: Starts, FixedUpdate, one physics step, Update.</summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;
        const float Gravity = 9.81f;

        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(GameObject a, GameObject b, bool collision)> contacts = new List<(GameObject, GameObject, bool)>();

        /// <summary>Empties the scene and the engine's state, as a new launch of the app.</summary>
        public static void Reset()
        {
            GameObject.all.Clear();
            started.Clear();
            contacts.Clear();
            Time.timeScale = 1;
            Input.acceleration = default;
            Input.mousePosition = default;
            Input.keysDown.Clear();
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            RewardBasedVideoAd.instance = null;
            Advertisement.initialized = false;
        }

        static List<MonoBehaviour> Live() => GameObject.all.Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(c => c.enabled).ToList();

        static bool Alive(MonoBehaviour c) => c.enabled && c.gameObject.activeInHierarchy;

        public static void Frame()
        {
            var live = Live();
            foreach (var c in live.Where(c => !started.Contains(c)).ToList())
                if (Alive(c)) { started.Add(c); Call(c, "Start"); }
            foreach (var c in live.Where(c => started.Contains(c) && Alive(c))) Call(c, "FixedUpdate");
            PhysicsStep(Time.deltaTime);
            foreach (var c in live.Where(c => started.Contains(c) && Alive(c))) Call(c, "Update");
            Input.keysDown.Clear();
        }

        static void PhysicsStep(float dt)
        {
            foreach (var body in GameObject.all.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody2D>()).Where(b => b != null).ToList())
            {
                var v = body.velocity;
                if ((body.constraints & RigidbodyConstraints2D.FreezePositionX) != 0) v.x = 0;
                if ((body.constraints & RigidbodyConstraints2D.FreezePositionY) != 0) v.y = 0;
                else v.y -= Gravity * body.gravityScale * dt;
                // A body resting on what it touches does not fall through it.
                if (v.y < 0 && contacts.Any(c => c.collision && c.a == body.gameObject)) v.y = 0;
                body.velocity = v;
                body.transform.position = body.transform.position + new Vector3(v.x * dt, v.y * dt, 0);
            }
            foreach (var (a, b, collision) in contacts.ToList())
                Report(a, b, collision ? "OnCollisionStay2D" : "OnTriggerStay2D", collision);
        }

        /// <summary>A touches B (collision) or passes through B's trigger for the given physics steps.</summary>
        public static bool Contact(GameObject a, GameObject b, bool collision, int steps)
        {
            var ca = a.GetComponent<Collider2D>();
            var cb = b.GetComponent<Collider2D>();
            if (ca == null || cb == null || !ca.enabled || !cb.enabled || !a.activeInHierarchy || !b.activeInHierarchy) return false;
            var body = a.GetComponent<Rigidbody2D>();
            if (collision && body != null && body.velocity.y < 0)
            {
                // A falling A lands on the top of B's collider, where the physics engine would stop it.
                body.velocity = new Vector2(body.velocity.x, 0);
                if (cb is BoxCollider2D box && box.size.x > box.size.y)
                    a.transform.position = new Vector3(a.transform.position.x, b.transform.position.y + box.size.y / 2, a.transform.position.z);
            }
            Report(a, b, collision ? "OnCollisionEnter2D" : "OnTriggerEnter2D", collision);
            contacts.Add((a, b, collision));
            for (int i = 0; i < steps; i++) Frame();
            contacts.RemoveAll(c => c.a == a && c.b == b);
            Report(a, b, collision ? "OnCollisionExit2D" : "OnTriggerExit2D", collision);
            return true;
        }

        static void Report(GameObject a, GameObject b, string message, bool collision)
        {
            Send(a, message, collision ? (object)new Collision2D(b) : b.GetComponent<Collider2D>());
            Send(b, message, collision ? (object)new Collision2D(a) : a.GetComponent<Collider2D>());
        }

        /// <summary>Sends a message to the enabled scripts of an active object.</summary>
        public static void Send(GameObject target, string message, params object[] args)
        {
            if (!target.activeInHierarchy) return;
            foreach (var c in target.components.OfType<MonoBehaviour>().Where(c => c.enabled).ToList())
                Call(c, message, args);
        }

        /// <summary>Sends a message to every enabled script of every active object.</summary>
        public static void Broadcast(string message, params object[] args)
        {
            foreach (var c in Live()) Call(c, message, args);
        }

        static void Call(MonoBehaviour c, string message, params object[] args)
        {
            MethodInfo method = null;
            for (var type = c.GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
                method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                    null, args.Select(a => a?.GetType() ?? typeof(object)).ToArray(), null);
            if (method == null) return;
            try { method.Invoke(c, args); }
            catch (TargetInvocationException e)
            {
                // Unity logs a script's exception and goes on with the frame.
                Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + c.GetType().Name + "." + message + " on " + c.name + ")");
            }
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;

        public static float deltaTime => Engine.FrameTime * timeScale;
    }

    public static class Input
    {
        internal static readonly HashSet<string> keysDown = new HashSet<string>();

        /// <summary>Set by the start: the device's tilt.</summary>
        public static Vector3 acceleration { get; set; }

        /// <summary>Set by the start: the pointer in pixels from the screen's centre.</summary>
        public static Vector3 mousePosition { get; set; }

        public static bool GetKeyDown(string name) => keysDown.Contains(name);

        /// <summary>The key counts as pressed during the next frame.</summary>
        public static void PressKey(string name) => keysDown.Add(name);
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public enum RuntimePlatform { OSXPlayer, IPhonePlayer, LinuxPlayer }

    public static class Application
    {
        /// <summary>Set by the start.</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Resources
    {
        /// <summary>Every object of the scene, active or not.</summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => GameObject.all.OfType<T>().ToArray();

        /// <summary>A blank placeholder named after the last part of the path.</summary>
        public static T Load<T>(string path) where T : Object
        {
            var name = path.Substring(path.LastIndexOf('/') + 1);
            Object asset = typeof(T) == typeof(AudioClip) ? new AudioClip { name = name, path = path } : new Sprite { name = name, path = path };
            return asset as T;
        }
    }

    /// <summary>Kept in a file between launches, as on a phone.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        /// <summary>Reads the stored values of the file, which Save writes back.</summary>
        public static void Load(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path))
            {
                var parts = line.Split('\t');
                var text = Uri.UnescapeDataString(parts[2]);
                values[Uri.UnescapeDataString(parts[1])] = parts[0] == "int" ? int.Parse(text)
                    : parts[0] == "float" ? float.Parse(text, CultureInfo.InvariantCulture) : (object)text;
            }
        }

        public static void Save()
        {
            if (file == null) return;
            File.WriteAllLines(file, values.Select(kv => (kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "\t"
                + Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
        }

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";

        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
    }
}
