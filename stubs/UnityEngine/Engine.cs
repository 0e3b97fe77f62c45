// Stand-in for the game engine: the build list of scenes, the frame loop that sends the scripts
// their messages, time, scene loading, saved preferences and the log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frameSeconds = 0.02f;

        static (string name, Action build)[] scenes = Array.Empty<(string, Action)>();
        static int? pending;
        static List<GameObject> objects = new List<GameObject>();

        public static TextWriter output { get; private set; } = Console.Out;
        public static bool quit { get; private set; }
        public static IReadOnlyList<GameObject> sceneObjects => objects;
        internal static int loadedLevel { get; private set; }
        internal static string loadedLevelName => scenes[loadedLevel].name;

        public static void Start(TextWriter log, params (string name, Action build)[] build)
        {
            output = log;
            scenes = build;
            quit = false;
            pending = null;
            Time.timeScale = 1;
            Input.Clear();
            Load(0);
        }

        public static void Frame()
        {
            if (quit)
                return;
            foreach (var script in Scripts(true).Where(script => !script.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            // Runs exactly once per frame here, and not at all while timeScale is 0. Unity runs
            // FixedUpdate on its own fixed timestep, which can be several times or zero times in a
            // frame.
            if (Time.timeScale > 0)
                Send("FixedUpdate");
            Send("Update");
            Send("LateUpdate");
            GUI.Clear();
            // Called once per frame here, whereas Unity calls OnGUI several times a frame, once
            // per GUI event such as layout and repaint.
            Send("OnGUI");
            Input.Advance();
            if (pending is int index)
            {
                pending = null;
                Load(index);
            }
        }

        internal static void Call(MonoBehaviour script, string message, object argument = null)
        {
            var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var arguments = method?.GetParameters().Length == 1 ? new[] { argument } : null;
            method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }

        internal static void Add(GameObject created)
        {
            objects.Add(created);
        }

        internal static void Request(string name)
        {
            int index = Array.FindIndex(scenes, scene => scene.name == name);
            if (index < 0)
                output.WriteLine("error: scene " + name + " is not in the build");
            else
                pending = index;
        }

        internal static void Request(int index)
        {
            if (index < 0 || index >= scenes.Length)
                output.WriteLine("error: scene " + index + " is not in the build");
            else
                pending = index;
        }

        internal static void Quit()
        {
            if (quit)
                return;
            quit = true;
            output.WriteLine("quit");
        }

        static void Load(int index)
        {
            objects = new List<GameObject>();
            GUI.Clear();
            loadedLevel = index;
            output.WriteLine("scene " + scenes[index].name);
            scenes[index].build();
            foreach (var script in Scripts(false))
                Call(script, "Awake");
        }

        static List<MonoBehaviour> Scripts(bool enabledOnly)
        {
            return objects.SelectMany(found => found.scripts).Where(script => script.enabled || !enabledOnly).ToList();
        }

        static void Send(string message)
        {
            foreach (var script in Scripts(true))
                Call(script, message);
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;
        /// <summary>
        /// Fixed at one 0.02 s step times timeScale, unlike Unity, where it follows the real frame
        /// time.
        /// </summary>
        public static float deltaTime => Engine.frameSeconds * timeScale;
    }

    public static class Application
    {
        public static int loadedLevel => Engine.loadedLevel;
        public static string loadedLevelName => Engine.loadedLevelName;

        public static void LoadLevel(string name)
        {
            Engine.Request(name);
        }

        public static void LoadLevel(int index)
        {
            Engine.Request(index);
        }

        public static void Quit()
        {
            Engine.Quit();
        }
    }

    // Held in memory for the run.
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

        public static IEnumerable<KeyValuePair<string, int>> keys => saved;

        public static int GetInt(string key)
        {
            return saved.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.output.WriteLine(message);
        }
    }
}
