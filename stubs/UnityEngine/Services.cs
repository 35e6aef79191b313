// Stand-in for the Unity engine (not Unity itself): input, time, screen, application, resources,
// player prefs and the log. The host program sets the input and the platform.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input {
        /// <summary>The pointer in screen pixels, set by the host.</summary>
        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key) {
            return Engine.keyDown == key;
        }
    }

    public static class Time {
        public static float timeScale = 1;

        /// <summary>Inside FixedUpdate the fixed time; elsewhere the frame's time, half a step later.</summary>
        public static float time { get { return (float)(Engine.inFixed ? Engine.fixedTime : Engine.frameTime); } }
        public static float deltaTime { get { return Engine.inFixed ? 0.02f : 0.02f * timeScale; } }
        public static float timeSinceLevelLoad { get { return (float)(Engine.frameTime - Engine.levelStart); } }
    }

    public enum ScreenOrientation { Unknown = 0, LandscapeLeft = 3 }

    public static class Screen {
        public static int width = 1280;
        public static int height = 720;
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public enum SystemLanguage { English, Russian, Ukrainian, German, French, Spanish, Portuguese, Unknown }

    public static class Application {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static string loadedLevelName;

        /// <summary>The language of the process's culture (LANG).</summary>
        public static SystemLanguage systemLanguage {
            get {
                CultureInfo c = CultureInfo.CurrentUICulture;
                SystemLanguage language;
                return Enum.TryParse((c.IsNeutralCulture ? c : c.Parent).EnglishName, out language) ? language : SystemLanguage.Unknown;
            }
        }

        /// <summary>The level is loaded at the end of the frame.</summary>
        public static void LoadLevel(string name) {
            Engine.pendingLevel = name;
        }

        public static void Quit() {
            Console.WriteLine("quit");
            Engine.quit = true;
        }
    }

    /// <summary>Text files under Resources/ beside the program, named without their extension.</summary>
    public static class Resources {
        private static string root = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static T Load<T>(string path) where T : Object {
            string file = Path.Combine(root, path + ".txt");
            return File.Exists(file) ? Text(file) as T : null;
        }

        public static Object[] LoadAll(string path, Type systemTypeInstance) {
            string dir = Path.Combine(root, path);
            if (!Directory.Exists(dir)) return new Object[0];
            return Directory.GetFiles(dir, "*.txt").OrderBy(f => f).Select(Text).ToArray();
        }

        private static Object Text(string file) {
            return new TextAsset { name = Path.GetFileNameWithoutExtension(file), text = File.ReadAllText(file) };
        }
    }

    /// <summary>Kept in memory for the run of the program.</summary>
    public static class PlayerPrefs {
        private static Dictionary<string, object> values = new Dictionary<string, object>();

        public static float GetFloat(string key, float defaultValue) {
            object v;
            return values.TryGetValue(key, out v) ? (float)v : defaultValue;
        }

        public static void SetFloat(string key, float value) { values[key] = value; }

        public static int GetInt(string key, int defaultValue) {
            object v;
            return values.TryGetValue(key, out v) ? (int)v : defaultValue;
        }

        public static void SetInt(string key, int value) { values[key] = value; }
    }

    public static class Debug {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogException(Exception exception) { Console.WriteLine(exception); }
    }

    /// <summary>Draws nothing.</summary>
    public static class GUI {
        public static void Label(Rect position, string text) { }
    }
}
