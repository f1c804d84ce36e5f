// Stand-in for the Unity engine, not Unity's code: input set by the host each frame, the screen,
// scaled time, in-memory PlayerPrefs, logging, level loading and random numbers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        /// <summary>Screen pixels, origin bottom-left.</summary>
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        /// <summary>Buttons held down by name: "Fire1", or "mouse0".."mouse2".</summary>
        public static readonly HashSet<string> held = new HashSet<string>();
        /// <summary>Buttons that went down in this frame.</summary>
        public static readonly HashSet<string> pressed = new HashSet<string>();

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index) => touches[index];

        public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);

        public static bool GetMouseButton(int button) => held.Contains("mouse" + button);
    }

    public static class Screen
    {
        public static bool showCursor;
        public static int width => 1280;
        public static int height => 720;
    }

    public static class Time
    {
        /// <summary>The last frame's length times timeScale.</summary>
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => ints[key] = value;

        public static void DeleteAll() => ints.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>The host builds the named scene at the end of this frame.</summary>
        public static void LoadLevel(string name) => Engine.pendingLevel = name;

        public static void Quit() => Engine.quit = true;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>Both ends included.</summary>
        public static float Range(float min, float max) => min + (max - min) * random.Next(int.MaxValue) / (int.MaxValue - 1f);

        /// <summary>The top is excluded.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
