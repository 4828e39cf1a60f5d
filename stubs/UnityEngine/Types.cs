/*
 * Stand-in for the Unity engine (not Unity's code): values, time, input, physics queries, the
 * application, PlayerPrefs and the log. Debug output goes to standard error, as Unity's log does;
 * what the player would see (opened addresses) goes to standard output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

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

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        /// <summary>
        /// The cutoff for returning zero is 1e-9 here, against 1e-5 in Unity, so very short vectors
        /// still normalize in this stub.
        /// </summary>
        public Vector3 normalized => magnitude > 1e-9f ? this / magnitude : default;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var d = target - current;
            return d.magnitude <= maxDistanceDelta ? target : current + d.normalized * maxDistanceDelta;
        }

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    /// <summary>A rotation kept as Euler angles in degrees.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }

    public struct Color
    {
        /// <summary>
        /// This gives all-zero components, transparent black, unlike Unity's red, which is (1, 0,
        /// 0, 1).
        /// </summary>
        public static Color red => new Color();
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit) =>
            Engine.Cast(ray.origin, ray.direction, 0, float.PositiveInfinity, out hit);

        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hit, float maxDistance) =>
            Engine.Cast(origin, direction, radius, maxDistance, out hit);
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Sin(float a) => (float)Math.Sin(a);
        public static float Cos(float a) => (float)Math.Cos(a);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    /// <summary>Seeded the same at every start, so runs repeat.</summary>
    public static class Random
    {
        static readonly System.Random random = new System.Random(1);

        public static int Range(int min, int max) => random.Next(min, max);

        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    var v = new Vector3((float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1);
                    if (v.magnitude <= 1) return v;
                }
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime => Engine.FrameTime * timeScale;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitForFixedUpdate { }

    public enum KeyCode { Escape, H }

    /// <summary>A key or Fire1 press is down in the one frame after it is given.</summary>
    public static class Input
    {
        static KeyCode? key;
        static bool fire;
        public static Vector3 mousePosition;

        public static void Press(KeyCode k) => key = k;

        public static void Tap(Vector3 point)
        {
            fire = true;
            mousePosition = point;
        }

        internal static void Clear()
        {
            key = null;
            fire = false;
        }

        public static bool GetKeyDown(KeyCode k) => key == k;
        public static bool GetButtonDown(string button) => fire && button == "Fire1";
    }

    public static class Application
    {
        public static int loadedLevel => BuildSettings.loaded;

        public static void LoadLevel(string name) => BuildSettings.Request(BuildSettings.IndexOf(name), name);
        public static void LoadLevel(int index) => BuildSettings.Request(index, "#" + index);
        public static void OpenURL(string url) => Console.WriteLine("open " + url);
        public static void Quit() => Engine.quit = true;
    }

    /// <summary>
    /// Ints saved as key=value lines at every change, in the file the PLAYERPREFS variable names or
    /// PlayerPrefs.txt in the working directory.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> prefs;
        static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt";

        public static Dictionary<string, int> All => prefs ??= File.Exists(Path)
            ? File.ReadAllLines(Path).Select(l => l.Split('=')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => All.TryGetValue(key, out var v) ? v : 0;
        public static bool HasKey(string key) => All.ContainsKey(key);

        public static void SetInt(string key, int value)
        {
            if (All.TryGetValue(key, out var old) && old == value) return;
            All[key] = value;
            File.WriteAllLines(Path, All.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogException(Exception e) => Console.Error.WriteLine(e);
        /// <summary>
        /// Both draw methods do nothing here, while Unity draws the line in the editor's Scene
        /// view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }
}
