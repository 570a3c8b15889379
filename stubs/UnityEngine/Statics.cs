// Stand-in for the Unity engine: time, input, screen, prefs, random numbers, logging, level loading and the
// Android bridge. The host sets input and screen; there is no device, no player and no scene files here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time => (float)Engine.now;
    }

    public enum TouchPhase { Began, Moved, Ended }
    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public TouchPhase phase { get; set; }
        public Vector2 position { get; set; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        /// <summary>The touches of the coming frame, as the host sets them.</summary>
        public static Touch[] touches { get; set; } = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static Vector3 acceleration { get; set; }
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        /// <summary>The key reads as pressed down during the coming frame.</summary>
        public static void PressKey(KeyCode key) => pressed.Add(key);

        internal static void EndFrame() { pressed.Clear(); touches = new Touch[0]; }
        internal static void Reset() { EndFrame(); acceleration = Vector3.zero; }
    }

    public enum ScreenOrientation { Portrait = 1 }
    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
        public static ScreenOrientation orientation { get; set; }
        public static int sleepTimeout { get; set; }
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
    }

    public static class Application
    {
        /// <summary>The level last asked for; no scenes exist here, so nothing is loaded.</summary>
        public static string loadedLevelName { get; internal set; } = "";
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Debug.Log("LoadLevel " + name);
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Random
    {
        static System.Random source = new System.Random(0);
        public static void InitState(int seed) => source = new System.Random(seed);
        public static int Range(int min, int max) => min >= max ? min : source.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class AndroidJavaObject
    {
        /// <summary>The calls made to Android, for the host to show; there is no Android player here.</summary>
        public static readonly List<string> calls = new List<string>();
        readonly string className;
        public AndroidJavaObject(string className) { this.className = className; }
        public FieldType GetStatic<FieldType>(string fieldName) =>
            typeof(FieldType) == typeof(AndroidJavaObject) ? (FieldType)(object)new AndroidJavaObject(className + "." + fieldName) : default;
        public void Call(string methodName, params object[] args)
        {
            calls.Add(className + "." + methodName);
            Debug.Log("Android call " + className + "." + methodName);
        }
        /// <summary>Releases the Java reference; the stand-in holds none.</summary>
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
