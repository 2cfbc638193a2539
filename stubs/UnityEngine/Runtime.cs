// Stands in for Unity's runtime services (Time, Screen, Input, Debug, PlayerPrefs, Application,
// RenderSettings, AudioListener, Social): only what the game's scripts call. Social's leaderboard
// is a sign-in service and is not rebuilt: it logs that it was asked for.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 800;
        public static int height { get; private set; } = 600;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public enum KeyCode
    {
        LeftShift,
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Host.Keys.Contains(key);
        public static float GetAxis(string axisName) => Host.Axes.TryGetValue(axisName, out var value) ? value : 0;
        public static bool GetMouseButtonDown(int button) => button == 0 && Host.MouseDown;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine(message);

        /// <summary>Draws in the editor's scene view, which is not stood in for.</summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    /// <summary>Kept for the life of the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>Switches scenes at the end of the frame.</summary>
        public static void LoadLevel(string name) => Host.nextScene = name;
        public static void LoadLevelAsync(string name) => LoadLevel(name);
    }

    public static class RenderSettings
    {
        public static bool fog;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Social
    {
        public static void ShowLeaderboardUI() => Debug.Log("Social: leaderboard shown");
    }
}
