// Stand-in for the Unity engine, not the engine itself: the engine types, services and assets the scripts
// call. What would reach the device (a URL, quitting, a sound, a log line, an ad) is printed as one line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
        }

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        static Quaternion Axis(float degrees, float ax, float ay, float az)
        {
            float half = degrees * MathF.PI / 360, s = MathF.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(half));
        }

        /// <summary>Turns about z, then x, then y, as Unity does.</summary>
        public static Quaternion Euler(float x, float y, float z) => Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);

        /// <summary>Degrees, each in 0..360.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                Func<float, float> degrees = r => (r * 180 / MathF.PI % 360 + 360) % 360;
                return new Vector3(degrees(MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1))),
                    degrees(MathF.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y))),
                    degrees(MathF.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z))));
            }
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public override string ToString() => $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})";
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        /// <summary>
        /// Position here does not follow the parent, unlike Unity, where transform.position is a
        /// world position worked out through the parent chain.
        /// </summary>
        public Transform parent;

        public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);

        /// <summary>Turns the forward axis (z) toward the target, keeping y up.</summary>
        public void LookAt(Transform target)
        {
            var d = target.position - position;
            if (d.magnitude > 0)
                rotation = Quaternion.Euler(-MathF.Asin(d.y / d.magnitude) * 180 / MathF.PI, MathF.Atan2(d.x, d.z) * 180 / MathF.PI, 0);
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Collider : Component { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Animation : Behaviour
    {
        public string clip { get; private set; }
        public void Play(string animation) => clip = animation;
    }

    public class ParticleSystem : Component
    {
        public float duration = 5;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public void Play() => Engine.Say("sound from " + gameObject.name);
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Say("sound " + clip?.name);
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class MeshRenderer : Component
    {
        public Material sharedMaterial;
    }

    public class Texture : Object { }

    public class GUIStyle : Object { }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public static class Resources
    {
        /// <summary>An asset of the type asked for, named after a file in the Resources folder beside the program; null when there is none.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            // Looks for a file on disk beside the program, unlike Unity, which loads assets built
            // into the player.
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            if (!Directory.Exists(folder) || !Directory.EnumerateFiles(folder, path + ".*").Any())
                return null;
            var asset = (Object)Activator.CreateInstance(systemTypeInstance);
            asset.name = path;
            return asset;
        }
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static void DrawTexture(Rect position, Texture image) => Engine.Drawn.Add("texture " + image?.name + " at " + position);

        /// <summary>True in the frame whose click falls inside the rect.</summary>
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            // The text argument is ignored here, while Unity draws it on the button.
            Engine.Drawn.Add("button " + style?.name + " at " + position);
            return Engine.click is var (x, y) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed and writable here, unlike Unity, where these values come from the display and
        /// cannot be set.
        /// </summary>
        public static int width = 1920, height = 1080;
    }

    /// <summary>
    /// Only two keys exist in this stub, unlike Unity's full KeyCode list.
    /// </summary>
    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keyDown == key;
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// Always 0.02 seconds times timeScale here, whereas Unity measures each real frame.
        /// </summary>
        public static float deltaTime => Engine.FrameTime * timeScale;
    }

    /// <summary>Kept in a small file beside the program, so the values outlive a run.</summary>
    public static class PlayerPrefs
    {
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        /// <summary>Host side: what is saved.</summary>
        public static IReadOnlyDictionary<string, int> Saved => Values;
        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            // Every change writes the file at once, whereas Unity keeps changes in memory until
            // Save or quit.
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static void Save() => File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value));
    }

    public static class Application
    {
        public static int loadedLevel;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index) => Engine.levelToLoad = index;
        public static void OpenURL(string url) => Engine.Say("open url " + url);

        public static void Quit()
        {
            Engine.Say("quit");
            Engine.QuitCalled = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Say("log " + message);
    }
}

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        float current;
        public float minValue, maxValue = 1;
        public float value { get => current; set => current = Math.Clamp(value, minValue, maxValue); }
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Unity Ads: the request is printed; no ad is shown.</summary>
    public static class Advertisement
    {
        public static void Show() => Engine.Say("ad request Unity");
    }
}
