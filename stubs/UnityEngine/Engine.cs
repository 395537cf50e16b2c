// Stand-in for the engine's services: time, logging, saved preferences, JSON, resources, paths,
// input and immediate-mode GUI buttons. All of it is driven by EngineLoop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime
        {
            get { return deltaTime; }
        }
        public static int frameCount { get; private set; }

        internal static void Advance(float seconds)
        {
            time += seconds;
            realtimeSinceStartup += seconds;
            deltaTime = seconds > 0 ? seconds : 0;
            frameCount = seconds > 0 ? frameCount + 1 : 0;
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Prints to standard output only, unlike Unity, which logs to the Editor console and the
        /// player log.
        /// </summary>
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    /// <summary>
    /// Preferences kept in memory; when the environment variable PLAYER_PREFS_FILE names a file,
    /// loaded from it at first use and written to it on each change, as the engine keeps them
    /// between starts.
    /// </summary>
    public static class PlayerPrefs
    {
        private static string file;
        private static Dictionary<string, object> loaded;

        private static Dictionary<string, object> values
        {
            get
            {
                if (loaded == null)
                {
                    loaded = new Dictionary<string, object>();
                    file = Environment.GetEnvironmentVariable("PLAYER_PREFS_FILE");
                    if (!string.IsNullOrEmpty(file) && File.Exists(file))
                    {
                        // Each key is stored as [type, value].
                        foreach (var kv in JsonSerializer.Deserialize<Dictionary<string, JsonElement[]>>(File.ReadAllText(file)))
                        {
                            JsonElement v = kv.Value[1];
                            switch (kv.Value[0].GetString())
                            {
                                case "Single": loaded[kv.Key] = v.GetSingle(); break;
                                case "Int32": loaded[kv.Key] = v.GetInt32(); break;
                                default: loaded[kv.Key] = v.GetString(); break;
                            }
                        }
                    }
                }
                return loaded;
            }
        }

        /// <summary>For the host's Reset: the next use loads the preferences anew, as at a start.</summary>
        internal static void Unload()
        {
            loaded = null;
        }

        private static T Get<T>(string key, T defaultValue)
        {
            return values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;
        }

        /// <summary>
        /// Every change is written out at once here, whereas Unity keeps changes in memory until
        /// PlayerPrefs.Save or the application quits.
        /// </summary>
        private static void Set(string key, object value)
        {
            values[key] = value;
            Save();
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Get(key, defaultValue);
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Get(key, defaultValue);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Get(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            values.Remove(key);
            Save();
        }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }

        public static void Save()
        {
            if (!string.IsNullOrEmpty(file))
            {
                File.WriteAllText(file, JsonSerializer.Serialize(values.ToDictionary(kv => kv.Key, kv => new[] { kv.Value.GetType().Name, kv.Value })));
            }
        }
    }

    public static class JsonUtility
    {
        /// <summary>
        /// System.Text.Json also serializes public properties and skips private fields marked
        /// SerializeField, unlike Unity's JsonUtility, which handles fields only, those private
        /// ones included.
        /// </summary>
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }
    }

    public static class Application
    {
        /// <summary>
        /// These paths can be set here and come from the process folder or the temp folder, while
        /// in Unity they are read-only and fixed by the platform.
        /// </summary>
        public static string dataPath { get; set; } = AppContext.BaseDirectory;
        public static string streamingAssetsPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "persistent");
        /// <summary>The installed app's version, from the host's build settings.</summary>
        public static string version { get; set; } = "1.0";
    }

    public static class Resources
    {
        /// <summary>The folder of the resources; the host may point it elsewhere.</summary>
        public static string root = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        /// <summary>The file at path (any extension) under root, or null when there is none.</summary>
        public static Object Load(string path, Type type)
        {
            string dir = Path.GetDirectoryName(Path.Combine(root, path));
            string file = Directory.Exists(dir)
                ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault()
                : null;
            if (file == null)
            {
                return null;
            }
            // Types other than TextAsset or its bases get a new empty instance holding only the
            // name, unlike Unity, which loads the asset's data or returns null when the asset is
            // not of that type.
            var asset = type.IsAssignableFrom(typeof(TextAsset)) ? new TextAsset(null) : (Object)Activator.CreateInstance(type, true);
            asset.name = Path.GetFileName(path);
            if (asset is TextAsset text)
            {
                text.bytes = File.ReadAllBytes(file);
            }
            return asset;
        }
    }

    public class TextAsset : Object
    {
        public byte[] bytes;

        public TextAsset(string text)
        {
            bytes = text == null ? new byte[0] : System.Text.Encoding.UTF8.GetBytes(text);
        }

        public string text
        {
            get { return System.Text.Encoding.UTF8.GetString(bytes); }
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public enum KeyCode
    {
        None = 0,
        Space = 32,
        Escape = 27,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return EngineLoop.keys.Contains(key);
        }
    }

    public static class GUILayout
    {
        public static bool Button(string text)
        {
            return EngineLoop.clicks.Contains(text);
        }
    }

    public enum ScreenOrientation
    {
        Unknown = 0,
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4,
        AutoRotation = 5,
    }
}
