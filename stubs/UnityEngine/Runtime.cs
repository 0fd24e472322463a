// Stand-in for the Unity engine's static services: Time, Random, Debug, PlayerPrefs (in memory for
// the run), Input, Cursor, Application and Camera.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static System.Random rng = new System.Random();
        public static void InitState(int seed) { rng = new System.Random(seed); }
        public static int Range(int minInclusive, int maxExclusive) { return minInclusive >= maxExclusive ? minInclusive : rng.Next(minInclusive, maxExclusive); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out var v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetKey(KeyCode key) { return Engine.keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>Takes effect at the end of the frame, through the host's scene loader.</summary>
        public static void LoadLevel(string name) { Engine.pendingScene = name; }
        public static void LoadLevel(int index) { Engine.pendingScene = index.ToString(); }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
            Engine.OpenedUrl = url;
        }

        public static void Quit() { Engine.QuitRequested = true; }
    }

    /// <summary>A plain orthographic camera looking along +z.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        /// <summary>
        /// Fixed at 1280 by 720 unless set, unlike Unity, where these follow the screen or render
        /// target.
        /// </summary>
        public int pixelWidth = 1280, pixelHeight = 720;

        public static Camera main
        {
            get
            {
                foreach (var go in Engine.SceneObjects())
                    if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c) return c;
                return null;
            }
        }

        float UnitsPerPixel { get { return 2f * orthographicSize / pixelHeight; } }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            // The camera's rotation is ignored here, unlike Unity, which applies the camera's full
            // transform.
            return new Vector3(c.x + (p.x - pixelWidth / 2f) * UnitsPerPixel, c.y + (p.y - pixelHeight / 2f) * UnitsPerPixel, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - c.x) / UnitsPerPixel + pixelWidth / 2f, (p.y - c.y) / UnitsPerPixel + pixelHeight / 2f, p.z - c.z);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    // The scripts only name this namespace; none of its members is called.
    internal static class SceneManager { }
}
