// Stand-in for the Unity engine (UnityEngine): a plain object model that runs the game's scripts
// as the engine would. The engine itself is not rebuilt; nothing is rendered, played or simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool active = true;
        /// <summary>
        /// Any string is accepted as a tag here; Unity throws when a tag is not defined in the
        /// project.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        /// <summary>
        /// Only the flag changes; Unity would also call OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            // Unity's serializer never leaves a GUIStyle field empty.
            foreach (FieldInfo field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GUIStyle)))
                if (field.GetValue(component) == null) field.SetValue(component, new GUIStyle());
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        /// <summary>Calls the named method, private ones too, on each of this object's scripts.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A method that no component has is skipped silently; Unity's SendMessage logs an
                // error by default when there is no receiver.
                if (method != null) method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        /// <summary>An active object of the loaded scene with that name, else null.</summary>
        public static GameObject Find(string name)
        {
            return SceneManager.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        public Transform parent;
        /// <summary>
        /// A plain field: moving a parent leaves its children where they are, unlike Unity's world
        /// position.
        /// </summary>
        public Vector3 position;
        public Vector3 eulerAngles;

        public void SetParent(Transform newParent)
        {
            if (parent != null) parent.children.Remove(this);
            parent = newParent;
            if (parent != null) parent.children.Add(this);
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        /// <summary>
        /// Matches direct children by exact name only; Unity's Transform.Find also accepts a path
        /// with slashes.
        /// </summary>
        public Transform Find(string n) { return children.FirstOrDefault(c => c.gameObject.name == n); }
        /// <summary>
        /// Adds to the Euler angles; Unity rotates by a quaternion in local space.
        /// </summary>
        public void Rotate(float x, float y, float z) { eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Collider : Component { }

    public class MonoBehaviour : Behaviour
    {
        class Routine { public IEnumerator steps; public float until; }
        /// <summary>
        /// Coroutines are kept apart from their owner, so deactivating the owner does not stop
        /// them, as it would in Unity.
        /// </summary>
        static readonly List<Routine> routines = new List<Routine>();

        public static void print(object message) { Debug.Log(message); }

        public void StartCoroutine(IEnumerator routine)
        {
            Routine r = new Routine { steps = routine };
            if (Step(r)) routines.Add(r);
        }

        static bool Step(Routine r)
        {
            if (!r.steps.MoveNext()) return false;
            WaitForSeconds wait = r.steps.Current as WaitForSeconds;
            r.until = Time.time + (wait == null ? 0 : wait.seconds);
            return true;
        }

        /// <summary>Moves each coroutine on whose wait is over; a loaded scene drops them all.</summary>
        public static void RunCoroutines(bool sceneLoaded)
        {
            if (sceneLoaded) routines.Clear();
            foreach (Routine r in routines.Where(r => Time.time >= r.until).ToArray())
                if (!Step(r)) routines.Remove(r);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            if (distance <= maxDistanceDelta || distance == 0) return target;
            float t = maxDistanceDelta / distance;
            return new Vector3(current.x + (target.x - current.x) * t, current.y + (target.y - current.y) * t, current.z + (target.z - current.z) * t);
        }

        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public enum FontStyle { Normal }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public int fontSize;
        public FontStyle fontStyle;
        public GUIStyleState normal = new GUIStyleState();
    }

    /// <summary>Immediate-mode GUI: the host gives the frame's click; what is drawn is kept in drawn.</summary>
    public static class GUI
    {
        public static float? clickX, clickY;
        public static readonly List<object> drawn = new List<object>();
        static readonly Stack<Rect> groups = new Stack<Rect>();

        static Rect Place(Rect r)
        {
            foreach (Rect g in groups) { r.x += g.x; r.y += g.y; }
            return r;
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            drawn.Add(style);
            position = Place(position);
            if (clickX == null || !position.Contains(clickX.Value, clickY.Value)) return false;
            clickX = clickY = null;
            return true;
        }

        public static void Label(Rect position, string text, GUIStyle style) { drawn.Add(text); }
        public static void DrawTexture(Rect position, Texture image) { drawn.Add(image); }
        public static void BeginGroup(Rect position) { groups.Push(position); }
        public static void EndGroup() { groups.Pop(); }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        /// <summary>The keys that the host presses in this frame.</summary>
        public static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
        /// <summary>
        /// True only in the frame of the press, like GetKeyDown; Unity's GetKey stays true for as
        /// long as the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) { return pressed.Contains(key); }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>Scaled seconds since the start; the host moves it on.</summary>
        public static float time;
    }

    public static class Screen
    {
        public static int width = 1080, height = 1920;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) { int value; return ints.TryGetValue(key, out value) ? value : 0; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }

    public static class Resources
    {
        /// <summary>The image Resources/name.png beside the build, or null when there is none.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            return File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")) ? new T { name = path } : null;
        }

        public static Object Load(string path) { return Load<Texture2D>(path); }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying;
        /// <summary>
        /// isPlaying never returns to false here; in Unity it does when the clip ends or Stop is
        /// called.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Application
    {
        public static string openedURL;
        public static int loadedLevel { get { return SceneManager.loaded; } }
        public static void LoadLevel(int index) { SceneManager.LoadScene(index); }
        public static void OpenURL(string url) { openedURL = url; }

        public static void Quit()
        {
            // Only the message is sent; a Unity player would then close.
            foreach (GameObject o in SceneManager.objects.ToArray()) o.SendMessage("OnApplicationQuit");
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>The loaded scene's objects, and the level that a script asked for, which the host
    /// loads at the end of the frame, as Unity does.</summary>
    public static class SceneManager
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static int loaded = -1, requested = -1;
        public static void LoadScene(int sceneBuildIndex) { requested = sceneBuildIndex; }
    }
}
