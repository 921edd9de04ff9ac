// Stand-in for the Unity engine's values and services that src/ calls: Vector3, Quaternion, Time,
// WaitForSeconds, Input, PlayerPrefs (in memory for the run), Application, audio and the
// Inspector attributes. OpenURL, Quit and a sound that plays print a line instead.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z); }
    }

    /// <summary>Keeps the Euler angles it was made from.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    /// <summary>A coroutine that yields this waits that many seconds of scaled time.</summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKey(KeyCode key) { return Engine.keys.Contains(key); }

        public static bool GetKeyDown(KeyCode key) { return GetKey(key) && !Engine.held.Contains(key); }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        /// <summary>A key that was never set reads as 0.</summary>
        public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }

        public static void SetInt(string key, int value) { values[key] = value; }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Engine.loaded; } }
        public static string loadedLevelName { get { return Engine.names[Engine.loaded]; } }

        /// <summary>As in Unity, the level is loaded at the end of the frame.</summary>
        public static void LoadLevel(int index) { Engine.pending = index; }

        public static void LoadLevel(string name) { LoadLevel(Engine.names.IndexOf(name)); }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            Engine.quitting = true;
        }

        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    public class AudioClip
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>A disabled source plays nothing.</summary>
        public void PlayOneShot(AudioClip clip)
        {
            if (enabled)
                Console.WriteLine("sound " + gameObject.name);
        }
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
