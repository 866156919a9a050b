// Stands in for the Unity engine: its value types, animation, audio, input, preferences and
// application calls. Clips and sprites are blank named placeholders (the art is missing).
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion
    {
        public static Quaternion identity => default;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Animation : Behaviour
    {
        public void Play() => Host.Log($"{name}: Animation.Play()");
        public void Play(string animation) => Host.Log($"{name}: Animation.Play({animation})");
        public void Stop() => Host.Log($"{name}: Animation.Stop()");
        public void Stop(string animation) => Host.Log($"{name}: Animation.Stop({animation})");
    }

    public class AudioClip : Object
    {
        public AudioClip(string name, float length = 1)
        {
            this.name = name;
            this.length = length;
        }

        public float length { get; }
    }

    public class Sprite : Object
    {
        public Sprite(string name) => this.name = name;
    }

    /// <summary>Plays from Play until its clip's length has passed on the clock, or Stop.</summary>
    public class AudioSource : Behaviour
    {
        long endsAt = -1;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool isPlaying => clip != null && Host.now < endsAt;

        public void Play()
        {
            endsAt = Host.now + Host.Milliseconds(clip?.length ?? 0);
            Host.Log($"{name}: AudioSource.Play({clip?.name})");
        }

        public void Stop() => endsAt = -1;
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public enum KeyCode
    {
        Escape = 27
    }

    /// <summary>True only in the frame in which the host delivers the key or the tap.</summary>
    public static class Input
    {
        internal static KeyCode? key;
        internal static bool mouseUp;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key) => Input.key == key;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
    }

    /// <summary>Kept in memory for the run; 0 for an unset key.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => values[key] = value;
        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
        public static void Save() { }
    }

    public static class Application
    {
        /// <summary>A registered scene is there in full.</summary>
        public static float GetStreamProgressForLevel(int levelIndex) => Host.Scenes.ContainsKey(levelIndex) ? 1f : 0f;

        public static void OpenURL(string url) => Host.Log($"Application.OpenURL({url})");
    }
}
