// Stand-in for the Unity engine, not Unity's code: time, screen, input fed by the host program, an
// orthographic camera, scenes, the application, the log and PlayerPrefs kept in a text file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => (float)Engine.now;
        public static float deltaTime => Engine.FrameTime;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 by 1920 here, while Unity reports the real screen or window size.
        /// </summary>
        public static int width => 1080;
        public static int height => 1920;
        public static bool fullScreen { get; set; } = true;
    }

    public enum KeyCode { Escape, Home, Menu, R }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        // The host holds a key or a touch for exactly one frame.
        public static bool GetKey(KeyCode key) => Engine.keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);
        public static int touchCount => Engine.touch.HasValue ? 1 : 0;
        public static Touch GetTouch(int index) => Engine.touch.Value;
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor;
        public float orthographicSize = 5f;

        /// <summary>
        /// This takes the first enabled camera with any tag, while Unity's Camera.main looks only
        /// at enabled cameras tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.FindAll<Camera>().FirstOrDefault(c => c.enabled);

        // Orthographic: the screen's height spans twice orthographicSize world units.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // This ignores the camera's rotation, which Unity's ScreenToWorldPoint applies.
            float unitsPerPixel = 2f * orthographicSize / Screen.height;
            Vector3 origin = transform.position;
            return new Vector3(origin.x + (position.x - Screen.width / 2f) * unitsPerPixel,
                origin.y + (position.y - Screen.height / 2f) * unitsPerPixel, origin.z + position.z);
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public enum SystemLanguage { English, German }

    public static class Application
    {
        /// <summary>
        /// Both values are fixed here, while Unity reports the device's actual connection and
        /// language.
        /// </summary>
        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
        public static SystemLanguage systemLanguage => SystemLanguage.English;
        public static void Quit() => Engine.QuitRequested = true;
        /// <summary>
        /// This only prints the address, where Unity opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("open URL " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, (char type, string value)> entries = new Dictionary<string, (char, string)>();

        // PLAYERPREFS_FILE names the file; by default playerprefs.txt in the working folder.
        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") is string p && p != "" ? p : "playerprefs.txt";

        // One entry a line: key, type (i, f or s) and value, separated by tabs.
        internal static void Load()
        {
            entries.Clear();
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                string[] parts = line.Split('\t');
                if (parts.Length == 3) entries[Unescape(parts[0])] = (parts[1][0], Unescape(parts[2]));
            }
        }

        static void Set(string key, char type, string value)
        {
            entries[key] = (type, value);
            // This rewrites the whole file on every set, while Unity keeps changes in memory until
            // PlayerPrefs.Save or quitting.
            File.WriteAllLines(FilePath, entries.Select(e => Escape(e.Key) + "\t" + e.Value.type + "\t" + Escape(e.Value.value)));
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n");
        static string Unescape(string s) => s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\");

        static bool TryGet(string key, char type, out string value)
        {
            bool found = entries.TryGetValue(key, out var entry) && entry.type == type;
            value = entry.value;
            return found;
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            TryGet(key, 'i', out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0f) =>
            TryGet(key, 'f', out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

        public static string GetString(string key, string defaultValue = "") => TryGet(key, 's', out string v) ? v : defaultValue;

        public static void SetInt(string key, int value) => Set(key, 'i', value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, 's', value);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        // The load happens at the end of the frame, as in Unity.
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);

        public static Scene GetActiveScene() => new Scene { name = Engine.SceneName(Engine.sceneIndex), buildIndex = Engine.sceneIndex };
    }
}
