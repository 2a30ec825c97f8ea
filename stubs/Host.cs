// Stand-in for the Unity engine: the host driver, the stand-in's one class of its own (no Unity API).
// It plays the host's part: registers scene builders, prefabs and Resources, steps frames on the
// simulated clock, delivers taps, mouse drags, touches, keys, GUI button presses and keyboard text,
// and keeps the console's log.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Simulated seconds a frame (1/30 s unless set).</summary>
        public static float Step = 1 / 30f;
        public static bool Echo = true;
        public static readonly List<string> Log = new List<string>();
        public static readonly List<Exception> Errors = new List<Exception>();
        public static bool QuitCalled;
        /// <summary>Where the game's server stand-in keeps its store: another machine's, so not under persistentDataPath.</summary>
        public static string ServerFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-server");
        /// <summary>The game's server cannot be reached: each request ends with an error and no text.</summary>
        public static bool ServerDown;
        /// <summary>The keyboard the game opened last.</summary>
        public static TouchScreenKeyboard Keyboard;
        static readonly List<(GameObject go, string message)> taps = new List<(GameObject, string)>();

        /// <summary>A fresh, empty engine.</summary>
        public static void Reset()
        {
            Engine.Reset();
            Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1;
            Input.EndFrame(); GUI.EndFrame(); GUI.shown.Clear(); taps.Clear();
            Log.Clear(); Errors.Clear(); QuitCalled = false; Keyboard = null; ServerDown = false;
            Application.loadedLevelName = "";
        }

        internal static void Write(string line)
        {
            Log.Add(line);
            if (Echo) Console.WriteLine(line);
        }

        /// <summary>Registers the builder that Application.LoadLevel(name) calls.</summary>
        public static void Scene(string name, Action build) => Engine.scenes[name] = build;
        /// <summary>Loads a scene now, as Application.LoadLevel does at the end of a frame.</summary>
        public static void Open(string name) => Engine.Load(name);
        /// <summary>Makes objects with Awake held back until all are made, as a scene loads.</summary>
        public static void Build(Action build) => Engine.Build(build);
        /// <summary>Keeps go out of the scene as a template for Instantiate.</summary>
        public static GameObject Prefab(GameObject go)
        {
            go.template = true;
            return go;
        }
        /// <summary>What Resources.Load(path, type) returns.</summary>
        public static void Resource(string path, Object asset) => Engine.resources[path] = asset;

        public static void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++) Engine.Frame();
        }
        /// <summary>Runs frames until that many simulated seconds have passed.</summary>
        public static void Run(float seconds)
        {
            float end = Time.time + seconds;
            do Engine.Frame(); while (Time.time + 1e-5f < end && (Time.timeScale > 0 || seconds <= 0));
        }

        /// <summary>A tap on the object: OnMouseDown in the next frame, which runs.</summary>
        public static void Tap(GameObject go)
        {
            taps.Add((go, "OnMouseDown"));
            Frame();
        }
        /// <summary>A mouse drag: pressed on the object (OnMouseDown), moved to the screen point
        /// (OnMouseDrag) and released there (OnMouseUp), a frame each.</summary>
        public static void Drag(GameObject go, Vector3 to)
        {
            Input.mouseHeld.Add(0);
            Tap(go);
            Input.mousePosition = to;
            taps.Add((go, "OnMouseDrag"));
            Frame();
            Input.mouseHeld.Remove(0);
            Input.mouseUp.Add(0);
            taps.Add((go, "OnMouseUp"));
            Frame();
        }
        internal static void DeliverTaps()
        {
            foreach (var (go, message) in taps.ToList())
                if (go.activeInHierarchy)
                    foreach (var c in go.components.ToArray()) if (!c.destroyed) Engine.Call(c, message, null, false);
            taps.Clear();
        }
        /// <summary>A finger put down at the centre of the object's screen element, in the next frame;
        /// a world object is touched where the main camera shows it.</summary>
        public static void Touch(GameObject go)
        {
            var element = go.GetComponent<GUIElement>();
            Rect r = element ? element.GetScreenRect() : default;
            Touch(element ? new Vector2(r.x + r.width / 2, r.y + r.height / 2) : (Vector2)Camera.main.WorldToScreenPoint(go.transform.position));
        }
        /// <summary>A finger on that screen point (pixels from the bottom left) for the next frame;
        /// Began, then Stationary while held.</summary>
        public static void Touch(Vector2 position, TouchPhase phase = TouchPhase.Began)
        {
            Input.touches.Add(new Touch { position = position, phase = phase });
            Frame();
        }
        public static void Key(KeyCode key) => Key(key.ToString().ToLowerInvariant());
        /// <summary>Presses the key of that name ("a", "escape") in the next frame.</summary>
        public static void Key(string name)
        {
            Input.keysDown.Add(name);
            Frame();
        }
        /// <summary>Presses the OnGUI button with that label in the next frame.</summary>
        public static void Button(string label)
        {
            GUI.pressed.Add(label);
            Frame();
        }
        /// <summary>Types into the keyboard the game opened and closes it.</summary>
        public static void Type(string text)
        {
            Keyboard.text = text;
            Keyboard.done = true;
            Frame();
        }

        /// <summary>A scene object by name, active or not.</summary>
        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(g => g.name == name && g.InScene && !g.destroyed);
    }
}
