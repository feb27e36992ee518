// A stand-in for the Unity engine's API (not the engine): screen, input, time, prefs, random and application.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public struct Resolution
    {
        public int width, height;
    }

    public static class Screen
    {
        public static Resolution currentResolution;
    }

    public enum KeyCode { DownArrow = 274, RightArrow = 275 }

    /// <summary>A press, a release or a key holds for the one frame in which it happens.</summary>
    public static class Input
    {
        /// <summary>Where the mouse was last put, in pixels; y grows upwards.</summary>
        public static Vector3 mousePosition;
        static bool pressed, released;
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static bool GetMouseButtonDown(int button) => button == 0 && pressed;
        public static bool GetMouseButtonUp(int button) => button == 0 && released;
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

        public static void Press(float x, float y) { mousePosition = new Vector3(x, y, 0f); pressed = true; }
        public static void Release(float x, float y) { mousePosition = new Vector3(x, y, 0f); released = true; }
        public static void Key(KeyCode key) => keys.Add(key);

        internal static void EndFrame()
        {
            pressed = released = false;
            keys.Clear();
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public static class Mathf
    {
        public static int Abs(int value) => System.Math.Abs(value);
        public static float Abs(float value) => System.Math.Abs(value);
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) => generator = new System.Random(seed);

        /// <summary>From min up to, not including, max.</summary>
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Application
    {
        static string dataPath;

        /// <summary>Set by the hosting program; the folder is made when first asked for.</summary>
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(dataPath); return dataPath; }
            set => dataPath = value;
        }

        public static void LoadLevel(int index) => Engine.pending = index;
        public static void Quit() => Engine.quit = true;
    }
}
