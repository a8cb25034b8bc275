// Stands in for the Unity engine: the player loop, time, input, scenes, the log and quitting.
// The host (the example) registers how each scene is built and runs the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// <summary>How each scene is built, by name: the host's scene files.</summary>
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string sceneName { get; private set; }

        internal static string requestedScene;
        static double clock;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour behaviour, string methodName, float time)> invokes = new List<(MonoBehaviour, string, float)>();

        /// <summary>The old scene's objects and pending invokes are gone; statics stay.</summary>
        public static void Load(string name)
        {
            objects.Clear();
            invokes.Clear();
            requestedScene = null;
            sceneName = name;
            scenes[name]();
        }

        /// <summary>One frame: Awake and Start once, Update on the active objects, the due invokes, then a requested scene.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            Time.time = (float)clock;
            Send("Awake", 0);
            Send("Start", 1);
            Send("Update", 2);
            foreach (var invoke in invokes.ToArray())
            {
                if (invoke.time <= Time.time && invokes.Remove(invoke))
                {
                    GameObject.Call(invoke.behaviour, invoke.methodName, null);
                }
            }
            if (requestedScene != null)
            {
                Load(requestedScene);
            }
        }

        static void Send(string message, int stage)
        {
            foreach (GameObject o in objects.ToArray())
            {
                if (o.activeSelf && o.stage == stage)
                {
                    o.stage = Math.Min(stage + 1, 2);
                    o.SendMessage(message);
                }
            }
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        /// <summary>The key the host pressed for this one frame.</summary>
        public static KeyCode keyDown;

        public static bool GetKeyDown(KeyCode key)
        {
            return key != KeyCode.None && key == keyDown;
        }
    }

    public static class Application
    {
        public static bool hasQuit;

        public static void Quit()
        {
            hasQuit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene loads after the current frame.</summary>
        public static void LoadScene(string sceneName)
        {
            PlayerLoop.requestedScene = sceneName;
        }
    }
}
