// Plain stand-in for the Unity engine (UnityEngine and UnityEngine.UI), with only the members that
// the scripts under src/ call. Nothing is rendered and no device, physics or Java VM is here: it runs
// the scripts' lifecycle, coroutines, scene loads and stored prefs as Unity's editor would. The
// class Engine at the end is not Unity's: it is the handle through which a host builds scenes, runs
// frames and delivers taps and collisions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StbImageWriteSharp;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>Nothing here holds engine memory, so there is nothing to release.</summary>
        public static void Destroy(Object obj) { }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        readonly List<string> invoking = new List<string>();

        /// <summary>Calls this script's method of that name, private or public, if it has one.</summary>
        internal void Send(string method, params object[] args)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) m.Invoke(this, args);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) Engine.Schedule(routine.Current, () => StartCoroutine(routine));
        }

        public void Invoke(string methodName, float time)
        {
            invoking.Add(methodName);
            Engine.Schedule(new WaitForSeconds(time), () => {
                invoking.Remove(methodName);
                Send(methodName);
            });
        }

        public bool IsInvoking(string methodName) { return invoking.Contains(methodName); }
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 toTarget = target - current;
            float distance = toTarget.magnitude;
            if (distance <= maxDistanceDelta || distance == 0f) return target;
            return current + toTarget * (maxDistanceDelta / distance);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>The direction the object faces; LookAt turns it toward the target.</summary>
        public Vector3 forward = new Vector3(0, 0, 1);

        public void LookAt(Transform target)
        {
            Vector3 toTarget = target.position - position;
            if (toTarget.magnitude > 0f) forward = toTarget * (1f / toTarget.magnitude);
        }
    }

    public class Collider : Component { }

    public class Collision
    {
        public readonly Collider collider;
        internal Collision(Collider collider) { this.collider = collider; }
    }

    public class Animation : Component
    {
        string playing;
        public void Play(string clip) { playing = clip; }
        public void Stop(string clip) { if (playing == clip) playing = null; }
        public bool IsPlaying(string clip) { return playing == clip; }
    }

    public class Light : Behaviour { }

    public class AudioSource : Behaviour { }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public enum KeyCode { Escape }

    /// <summary>No keyboard is attached, so no key is ever held.</summary>
    public static class Input
    {
        public static bool GetKey(KeyCode key) { return false; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    /// <summary>Kept in memory for the run; a missing key reads 0.</summary>
    public static class PlayerPrefs
    {
        public static SortedDictionary<string, int> saved = new SortedDictionary<string, int>();
        public static int GetInt(string key) { int value; return saved.TryGetValue(key, out value) ? value : 0; }
        public static void SetInt(string key, int value) { saved[key] = value; }
    }

    public static class Application
    {
        public static readonly bool isEditor = true;
        public static int loadedLevel { get { return Engine.loaded; } }
        public static string loadedLevelName { get { return Engine.scenes[Engine.loaded]; } }

        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "unity-persistent")).FullName; }
        }

        public static void LoadLevel(int index) { Engine.pending = index; }
        public static void LoadLevel(string name) { Engine.pending = Array.IndexOf(Engine.scenes, name); }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    public static class Screen
    {
        public static readonly int width = 1920;
        public static readonly int height = 1080;
    }

    public class LocalUser
    {
        public bool authenticated;

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }
    }

    /// <summary>Signed out until the host signs in; reports succeed and are kept only when signed in.</summary>
    public static class Social
    {
        public static LocalUser localUser = new LocalUser();
        /// <summary>The last value reported to each achievement or leaderboard id.</summary>
        public static Dictionary<string, double> reported = new Dictionary<string, double>();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Report(achievementID, progress, callback);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Report(board, score, callback);
        }

        static void Report(string id, double value, Action<bool> callback)
        {
            if (localUser.authenticated) reported[id] = value;
            callback(localUser.authenticated);
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();
        public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame { }

    /// <summary>Nothing is rendered, so no region of the screen is read and the rectangle is not kept.</summary>
    public struct Rect
    {
        public Rect(float x, float y, float width, float height) { }
    }

    public enum TextureFormat { RGB24 }

    public class Texture2D : Object
    {
        readonly int width, height;
        readonly byte[] pixels;

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            pixels = new byte[width * height * 3];
        }

        /// <summary>Nothing is rendered, so the pixels read from the screen stay blank.</summary>
        public void ReadPixels(Rect source, int destX, int destY) { }

        public void Apply() { }

        public byte[] EncodeToPNG()
        {
            MemoryStream png = new MemoryStream();
            new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, png);
            return png.ToArray();
        }
    }

    /// <summary>Nothing is downloaded or decoded: the texture stays blank.</summary>
    public class WWW
    {
        public readonly Texture2D texture = new Texture2D(8, 8, TextureFormat.RGB24, false);
        public WWW(string url) { }
    }

    /// <summary>There is no Java VM in the editor: these members do nothing.</summary>
    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args) { }
        public void Call(string method, params object[] args) { }
        public T Call<T>(string method, params object[] args) { return default(T); }
        public T GetStatic<T>(string field) { return default(T); }
        public T CallStatic<T>(string method, params object[] args) { return default(T); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    /// <summary>
    /// Not Unity's API: the host's side of the stand-in. It holds the scenes in build order and the
    /// objects of the loaded one, runs frames, and delivers taps and collisions.
    /// </summary>
    public static class Engine
    {
        class Timer
        {
            public int frame;
            public double due;
            public bool endOfFrame;
            public Action run;
        }

        public static string[] scenes = new string[0];
        /// <summary>Builds the objects of the named scene.</summary>
        public static Action<string> build;
        public static List<GameObject> objects = new List<GameObject>();
        internal static int loaded;
        internal static int pending = -1;
        static int frame;
        static double time;
        static List<Timer> timers = new List<Timer>();

        public static void Load(int index)
        {
            objects.Clear();
            timers.Clear();
            loaded = index;
            pending = -1;
            build(scenes[index]);
            foreach (MonoBehaviour script in objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList()) script.Send("Awake");
        }

        /// <summary>Runs one frame of that many seconds, times Time.timeScale.</summary>
        public static void Frame(float step)
        {
            frame++;
            Time.deltaTime = step * Time.timeScale;
            time += Time.deltaTime;
            List<MonoBehaviour> live = Started();
            foreach (MonoBehaviour script in live.Where(s => s.gameObject.activeSelf)) script.Send("Update");
            foreach (Timer timer in timers.Where(t => !t.endOfFrame && t.frame < frame && time >= t.due).ToList()) Fire(timer);
            foreach (Timer timer in timers.Where(t => t.endOfFrame).ToList()) Fire(timer);
            Settle();
        }

        /// <summary>
        /// Runs a tap or another event from outside, within a frame as Unity takes input: after the
        /// Start of the scripts that have not started, and before any scene load that it asks for.
        /// </summary>
        public static void Run(Action action)
        {
            Started();
            action();
            Settle();
        }

        /// <summary>Starts the scripts of the active objects that have not started, and returns them all.</summary>
        static List<MonoBehaviour> Started()
        {
            List<MonoBehaviour> live = objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour script in live.Where(s => !s.started)) {
                script.started = true;
                script.Send("Start");
            }
            return live;
        }

        /// <summary>Both objects get OnCollisionEnter, or OnTriggerEnter, with the other's collider.</summary>
        public static void Touch(GameObject a, GameObject b, bool trigger)
        {
            Run(() => {
                foreach (GameObject[] pair in new[] { new[] { a, b }, new[] { b, a } }) {
                    foreach (MonoBehaviour script in pair[0].GetComponents<MonoBehaviour>()) script.Send(trigger ? "OnTriggerEnter" : "OnCollisionEnter", Contact(pair[1], trigger));
                }
            });
        }

        static object Contact(GameObject other, bool trigger)
        {
            Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
            return trigger ? (object)collider : new Collision(collider);
        }

        internal static void Schedule(object wait, Action run)
        {
            WaitForSeconds seconds = wait as WaitForSeconds;
            timers.Add(new Timer { frame = frame, due = time + (seconds == null ? 0 : seconds.seconds), endOfFrame = wait is WaitForEndOfFrame, run = run });
        }

        static void Fire(Timer timer)
        {
            timers.Remove(timer);
            timer.run();
        }

        static void Settle()
        {
            if (pending >= 0) Load(pending);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}
