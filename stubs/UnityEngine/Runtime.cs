// Stand-in for the Unity engine: Time, Debug, PlayerPrefs, Input, Application, RenderSettings, Screen, GUI,
// WaitForSeconds, Coroutine and the inspector attributes. What the game logs, loads and draws is kept in Host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The frame's real seconds times timeScale, set by Host.Frame.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Logs.Add(message == null ? "Null" : message.ToString());
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }

    public enum KeyCode { UpArrow, Escape }

    public static class Input
    {
        /// <summary>A key held by the host, by name ("left", "right").</summary>
        public static bool GetKey(string name) => Host.held.Contains(name);

        /// <summary>True in the frame after the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key) => Host.pressed.Contains(key);
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Records the scene asked for; the host loads it.</summary>
        public static void LoadLevel(int index) => Host.RequestedScene = index;
        public static void LoadLevel(string name) => Host.RequestedScene = name;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    public static class GUI
    {
        public static void Box(Rect position, string text) => Host.Drawn.Add("Box: " + text);
        public static void Label(Rect position, string text) => Host.Drawn.Add("Label: " + text);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine
    {
    }

    public class HideInInspector : Attribute
    {
    }

    public class Space : Attribute
    {
        public Space(float height) { }
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }
}
