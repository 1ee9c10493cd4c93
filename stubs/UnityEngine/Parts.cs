// A plain stand-in for the Unity engine, not Unity's code: the built-in parts the game's scripts use
// and its static services. Nothing is drawn or heard: a part keeps a flag, a sound prints its name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class BoxCollider : Behaviour
    {
    }

    public class MeshRenderer : Behaviour
    {
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>Prints "sound NAME"; the source plays until Stop.</summary>
        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("sound " + name);
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public static class Time
    {
        public static float deltaTime => 1f / 60f;
    }

    public static class Input
    {
        internal static bool down;

        public static Vector3 mousePosition { get; internal set; }

        /// <summary>True in the frame the button went down.</summary>
        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && down;
        }
    }

    /// <summary>The screen shows world x from -5.7 to 5.7 and y from -3.2 to 3.2, and a screen point is that world point.</summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = position };
        }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    /// <summary>Kept in memory for the run; 0 when unset.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("log " + message);
        }
    }

    public static class Application
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            Engine.pending = name;
        }

        /// <summary>Prints "url U" and opens nothing.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("url " + url);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.pending = sceneName;
        }
    }
}
