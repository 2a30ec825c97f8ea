// Stand-in for the Unity engine (UnityEngine): the engine's services. Time on a simulated clock,
// Input and GUI state that the host sets for a frame, Screen, Camera math, Application and scene
// loading, Resources, Debug's console, the on-screen keyboard and the inspector attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum KeyCode { None = 0, Escape = 27, C = 99, X = 120, Z = 122 }

    /// <summary>The host sets the input of the next frame; it is cleared when that frame ends.</summary>
    public static class Input
    {
        internal static readonly List<Touch> touches = new List<Touch>();
        internal static readonly HashSet<string> keysDown = new HashSet<string>();
        internal static readonly HashSet<int> mouseHeld = new HashSet<int>(), mouseUp = new HashSet<int>();
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key.ToString().ToLowerInvariant());
        /// <summary>By the key's name: "a", "escape".</summary>
        public static bool GetKeyDown(string name) => keysDown.Contains(name);
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButton(int button) => mouseHeld.Contains(button);
        public static bool GetMouseButtonUp(int button) => mouseUp.Contains(button);
        internal static void EndFrame() { touches.Clear(); keysDown.Clear(); mouseUp.Clear(); }
    }

    /// <summary>Immediate-mode GUI: a Button is true in the frame in which the host presses its label.</summary>
    public static class GUI
    {
        internal static readonly HashSet<string> pressed = new HashSet<string>();
        internal static readonly List<string> shown = new List<string>();
        public static bool Button(Rect position, string text) { shown.Add(text); return pressed.Contains(text); }
        public static void Label(Rect position, string text) => shown.Add(text);
        internal static void EndFrame() { pressed.Clear(); }
    }

    /// <summary>Editor drawing: nothing is drawn.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public static Camera main => Engine.objects.Where(g => g.activeInHierarchy && g.tag == "MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        float Focal => Screen.height * 0.5f / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f);

        /// <summary>Pixels from the bottom left, z the distance in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = transform.InverseTransformDirection(p - transform.position);
            float z = v.z == 0 ? 1e-5f : v.z;
            return new Vector3(Screen.width * 0.5f + v.x * Focal / z, Screen.height * 0.5f + v.y * Focal / z, v.z);
        }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 s = WorldToScreenPoint(p);
            return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        }
        public Ray ScreenPointToRay(Vector3 p) => new Ray(transform.position,
            transform.TransformDirection(new Vector3(p.x - Screen.width * 0.5f, p.y - Screen.height * 0.5f, Focal)));
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        static string dataPath = Path.Combine(Path.GetTempPath(), "unity-persistent");
        /// <summary>A folder the host sets; it exists once read, as on a device.</summary>
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(dataPath); return dataPath; }
            set => dataPath = value;
        }
        /// <summary>At the end of the frame the scene's objects go, but for those kept by DontDestroyOnLoad.</summary>
        public static void LoadLevel(string name) => Engine.pendingLevel = name;
        public static void Quit() => Host.QuitCalled = true;
    }

    public static class Resources
    {
        public static Object Load(string path, Type systemTypeInstance) =>
            Engine.resources.TryGetValue(path, out var o) && systemTypeInstance.IsInstanceOfType(o) ? o : null;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Write(message?.ToString() ?? "Null");
        public static void LogException(Exception exception)
        {
            Host.Errors.Add(exception);
            Host.Write(exception.GetType().Name + ": " + exception.Message);
        }
    }

    /// <summary>The host types the text and sets done.</summary>
    public class TouchScreenKeyboard
    {
        public string text = "";
        public bool done;
        public bool wasCanceled;
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type) => Host.Keyboard = new TouchScreenKeyboard { text = text };
    }

    public enum TouchScreenKeyboardType { Default }

    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public sealed class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
}
