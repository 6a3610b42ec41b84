// Stand-in for the Unity engine (UnityEngine): time, input, application, saved preferences, logging
// and the attributes that src/ uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Seconds of the frame, scaled by timeScale (the fixed step inside FixedUpdate).</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
        /// <summary>Scaled seconds since the start.</summary>
        public static float time { get; internal set; }
        public static float fixedDeltaTime = 0.02f;
        /// <summary>The frame now running, or the next one between frames.</summary>
        public static int frameCount { get; internal set; }
    }

    public enum KeyCode { Space, T, Z }

    /// <summary>Keys and the pointer, set by the engine's part (Engine.Key, Engine.Pointer).</summary>
    public static class Input
    {
        internal class State { public bool held; public int down = -1, up = -1; }
        internal static readonly Dictionary<string, State> states = new Dictionary<string, State>();
        public static Vector3 mousePosition { get; internal set; }

        /// <summary>
        /// Any name, known or not, gets a fresh state that reads as not held and not pressed,
        /// whereas the engine throws for a key name it does not know.
        /// </summary>
        internal static State Of(string name) => states.TryGetValue(name, out var s) ? s : states[name] = new State();
        static State Key(KeyCode k) => Of(k.ToString().ToLowerInvariant());

        public static bool GetKey(KeyCode key) => Key(key).held;
        public static bool GetKeyDown(KeyCode key) => Key(key).down == Time.frameCount;
        public static bool GetKeyUp(KeyCode key) => Key(key).up == Time.frameCount;
        /// <summary>By the key's name, as "z" or "space".</summary>
        public static bool GetKeyUp(string name) => Of(name).up == Time.frameCount;
        public static bool GetMouseButton(int button) => Of("mouse" + button).held;
        public static bool GetMouseButtonDown(int button) => Of("mouse" + button).down == Time.frameCount;
        public static bool GetMouseButtonUp(int button) => Of("mouse" + button).up == Time.frameCount;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        /// <summary>Where PlayerPrefs are kept; the engine's part may point it elsewhere (Engine.SetDataPath).</summary>
        public static string persistentDataPath { get; internal set; } = Path.Combine(AppContext.BaseDirectory, "persistent");
        public static int targetFrameRate = -1;
        /// <summary>The name last asked of CaptureScreenshot; nothing is rendered, so no file is written.</summary>
        public static string capturedScreenshot { get; internal set; }

        public static void LoadLevel(string name) => Engine.LoadLevel(name);
        /// <summary>
        /// Returns nothing and takes the same path as LoadLevel, while the engine's call returns an
        /// AsyncOperation and finishes over later frames.
        /// </summary>
        public static void LoadLevelAsync(string name) => Engine.LoadLevel(name);
        public static void CaptureScreenshot(string filename) => capturedScreenshot = filename;
    }

    /// <summary>Kept in memory, written by Save to PlayerPrefs.json under persistentDataPath, read back on the next run.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;
        static string loadedFrom;

        static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs == null || loadedFrom != File)
                {
                    loadedFrom = File;
                    prefs = System.IO.File.Exists(File)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(System.IO.File.ReadAllText(File))
                        : new Dictionary<string, string>();
                }
                return prefs;
            }
        }

        static string Get(string key, char type) => Prefs.TryGetValue(key, out string v) && v[0] == type ? v.Substring(2) : null;

        public static void SetInt(string key, int value) => Prefs[key] = "i:" + value.ToString(CultureInfo.InvariantCulture);
        public static void SetFloat(string key, float value) => Prefs[key] = "f:" + value.ToString("R", CultureInfo.InvariantCulture);
        public static void SetString(string key, string value) => Prefs[key] = "s:" + value;
        public static int GetInt(string key, int defaultValue = 0) => Get(key, 'i') is string v ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Get(key, 'f') is string v ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Get(key, 's') ?? defaultValue;
        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static void DeleteAll() => Prefs.Clear();

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            System.IO.File.WriteAllText(File, JsonSerializer.Serialize(Prefs));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public abstract class PropertyAttribute : Attribute { }

    public class RangeAttribute : PropertyAttribute
    {
        public readonly float min, max;
        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is dropped, so adding a script never adds the component it asks for, unlike the
        /// engine, which adds the required component along with the script.
        /// </summary>
        public RequireComponent(Type type) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Imported by src/, nothing used; scenes load through Application.LoadLevel.</summary>
    public static class SceneManager { }
}
