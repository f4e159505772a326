// A stand-in for the Unity engine, not the engine: its plain types, static services and components, as far as these scripts use them.
using System;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(float d, Vector3 a) => new Vector3(d * a.x, d * a.y, d * a.z);
        public static Vector3 operator *(Vector3 a, float d) => d * a;

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 v = a - b;
            return MathF.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
        }
    }

    /// <summary>A rotation, kept as the Euler angles it was made from.</summary>
    public record struct Quaternion(Vector3 eulerAngles)
    {
        public static Quaternion identity => default;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion(new Vector3(x, y, z));
    }

    public static class Mathf
    {
        public static float Max(float a, float b) => Math.Max(a, b);

        public static int RoundToInt(float f) => (int)Math.Round(f);
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>
        /// The seed feeds System.Random, so a seed gives a different sequence, and a different
        /// maze, than Unity's generator would.
        /// </summary>
        public static void InitState(int seed) => generator = new System.Random(seed);

        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1;

        /// <summary>Scaled seconds of the last frame.</summary>
        public static float deltaTime { get; internal set; }

        /// <summary>Scaled seconds since the scene began.</summary>
        public static float time { get; internal set; }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.down.Contains(key);
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static CursorLockMode lockState { get; set; }
        public static bool visible { get; set; } = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Application
    {
        public static void Quit()
        {
            // In this stub, Quit only records and logs the request, unlike Unity, which closes the
            // player.
            Engine.QuitAsked = true;
            Debug.Log("Quitting asked for");
        }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class SerializeField : Attribute { }

    public class HideInInspector : Attribute { }

    public class Camera : Behaviour { }

    public class Canvas : Behaviour { }

    public class CanvasGroup : Behaviour { }

    public class Collider : Component { }

    public class MeshRenderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class Sprite : Object { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            // In this stub, LoadScene only records the name and nothing is unloaded, unlike Unity,
            // which replaces the scene.
            Engine.SceneAsked = sceneName;
            Debug.Log("Scene asked for: " + sceneName);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour { }
}
