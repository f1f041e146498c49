// Stand-in for the Unity engine: small value types and static helpers (Vector2/3, Quaternion, Color,
// Mathf, Random, Debug, Application, Resources) and the plain components and assets (Sprite, Camera,
// Animator, StateMachineBehaviour, Renderer, Material).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    /// <summary>A rotation kept as Euler angles in degrees, each in 0..360.</summary>
    public struct Quaternion
    {
        Vector3 euler;
        public Vector3 eulerAngles => euler;

        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion { euler = new Vector3(Wrap(x), Wrap(y), Wrap(z)) };

        static float Wrap(float a) { a %= 360f; return a < 0 ? a + 360f : a; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public static Color blue => new Color(0, 0, 1);
        public static Color white => new Color(1, 1, 1);
        public static Color grey => new Color(0.5f, 0.5f, 0.5f);
        public static Color cyan => new Color(0, 1, 1);
        public static Color yellow => new Color(1, 0.92156863f, 0.015686275f);
        public static Color clear => new Color(0, 0, 0, 0);

        public static Color operator *(Color c, float f) => new Color(c.r * f, c.g * f, c.b * f, c.a * f);

        // Approximate, as in Unity.
        public static bool operator ==(Color x, Color y)
        {
            float dr = x.r - y.r, dg = x.g - y.g, db = x.b - y.b, da = x.a - y.a;
            return dr * dr + dg * dg + db * db + da * da < 1e-10f;
        }
        public static bool operator !=(Color x, Color y) => !(x == y);
        public override bool Equals(object other) => other is Color c && r == c.r && g == c.g && b == c.b && a == c.a;
        public override int GetHashCode() => HashCode.Combine(r, g, b, a);

        public static Color Lerp(Color x, Color y, float t)
        {
            t = Mathf.Clamp01(t);
            return new Color(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t);
        }
    }

    public static class Mathf
    {
        public static float Round(float f) => (float)Math.Round(f);
        public static int RoundToInt(float f) => (int)Math.Round(f);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
        public static float PingPong(float t, float length)
        {
            float m = t - (float)Math.Floor(t / (length * 2)) * length * 2;
            return length - Math.Abs(m - length);
        }
        internal static float Clamp01(float t) => t < 0 ? 0 : t > 1 ? 1 : t;
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();
        /// <summary>min inclusive, max exclusive; min when the range is empty.</summary>
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }

    /// <summary>The console log: standard error, apart from the screen the host prints.</summary>
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine("ERROR: " + message);
    }

    public enum RuntimePlatform { OSXPlayer = 1, WindowsEditor = 7, IPhonePlayer = 8, LinuxPlayer = 13 }

    public enum SystemLanguage { English = 10, Japanese = 22, Korean = 23 }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static string identifier => "com.example.cardbattle";

        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                return lang.StartsWith("ko") ? SystemLanguage.Korean : lang.StartsWith("ja") ? SystemLanguage.Japanese : SystemLanguage.English;
            }
        }

        public static void Quit() => EngineHost.QuitRequested = true;
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
    }

    public static class Resources
    {
        /// <summary>The art is missing: a blank sprite named after the path.</summary>
        public static T Load<T>(string path) where T : Object =>
            typeof(T) == typeof(Sprite) ? new Sprite { name = path } as T : null;
    }

    public class Sprite : Object { }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled Camera on an object active in the hierarchy.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in Object.FindObjectsOfType<Camera>()) if (c.on) return c;
                return null;
            }
        }
    }

    /// <summary>Keeps parameters and pending triggers; there are no animation states to play.</summary>
    /// <summary>
    /// A trigger, or an integer parameter set to non-zero, enters a state that lasts StateSeconds; its
    /// exit is told to the controller's state machine behaviours. A MonoBehaviour here so frames run it.
    /// </summary>
    public class Animator : MonoBehaviour
    {
        const float StateSeconds = 0.5f;
        [NonSerialized] readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        [NonSerialized] readonly HashSet<string> triggers = new HashSet<string>();
        [NonSerialized] double stateEnds = -1;

        /// <summary>Stand-in only: the behaviours of the controller's states, set by the host.</summary>
        public StateMachineBehaviour[] behaviours = new StateMachineBehaviour[0];

        public void SetTrigger(string name) { triggers.Add(name); Enter(); }
        public void SetInteger(string name, int value) { integers[name] = value; if (value != 0) Enter(); }
        public int GetInteger(string name) => integers.TryGetValue(name, out int value) ? value : 0;

        void Enter() => stateEnds = Time.clock + StateSeconds;

        void Update()
        {
            if (stateEnds < 0 || Time.clock < stateEnds) return;
            stateEnds = -1;
            triggers.Clear();
            foreach (StateMachineBehaviour b in behaviours) b.OnStateExit(this, new AnimatorStateInfo(), 0);
        }
    }

    public struct AnimatorStateInfo { }

    public abstract class StateMachineBehaviour : Object
    {
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class Renderer : Component
    {
        [NonSerialized] Material m_material;
        /// <summary>This renderer's own material, made on first use.</summary>
        public Material material => m_material ??= new Material { name = name };
        /// <summary>This renderer's materials: its one material.</summary>
        public Material[] materials => new[] { material };
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
        public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out Vector2 value) ? value : default;
    }
}
