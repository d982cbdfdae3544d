// Stand-in for the Unity engine, not the engine itself: objects, components and the frame loop, with the
// host side (Engine) through which the example host and the tests play Unity's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>A GameObject is copied into the scene with its components and their field values.</summary>
        public static Object Instantiate(Object original)
        {
            var copy = (Object)original.MemberwiseClone();
            copy.name += "(Clone)";
            if (copy is GameObject clone)
            {
                // Only this object's own components are copied, and shallowly: child objects are
                // not cloned, and fields that point into the original still point there, unlike
                // Unity, which copies the whole hierarchy and remaps those references.
                clone.components = ((GameObject)original).components.Select(c => (Component)c.MemberwiseClone()).ToList();
                foreach (var c in clone.components)
                {
                    c.gameObject = clone;
                    if (c is MonoBehaviour m)
                        m.awoken = m.started = false;
                }
                clone.transform = clone.GetComponent<Transform>();
                Engine.Objects.Add(clone);
            }
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var clone = (GameObject)Instantiate(original);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        /// <summary>
        /// Only a GameObject is queued: a component passed in becomes null, and nothing is removed,
        /// whereas Unity removes just that component.
        /// </summary>
        public static void Destroy(Object obj) => Destroy(obj, 0f);

        /// <summary>Takes effect at the end of the frame in which t scaled seconds have passed.</summary>
        public static void Destroy(Object obj, float t) => Engine.destroys.Add((obj as GameObject, Engine.time + t));
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        /// <summary>
        /// activeInHierarchy follows the parent field of Transform, which here is a plain field
        /// with no reparenting behind it.
        /// </summary>
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;
        public bool CompareTag(string tag) => this.tag == tag;
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public IEnumerable<Component> GetComponents() => components;
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method on every component that has it; logs when none does.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!Engine.Deliver(this, methodName, value))
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Runs the routine to its first yield; the frame loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
        public static void print(object message) => Debug.Log(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>The host side: what Unity does around the scripts.</summary>
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        /// <summary>The scene's objects; an object taken out of it is kept as a prefab.</summary>
        public static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<(GameObject obj, double at)> destroys = new List<(GameObject, double)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double at)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
        internal static double time;
        internal static int? levelToLoad;
        internal static KeyCode? keyDown, keyNext;
        internal static (float x, float y)? click, clickNext;

        /// <summary>What went to the device or a service, one line each.</summary>
        public static readonly List<string> Log = new List<string>();
        /// <summary>What the last frame drew: the renderer's stand-in.</summary>
        public static readonly List<string> Drawn = new List<string>();
        public static bool QuitCalled;

        internal static void Say(string line)
        {
            Console.WriteLine(line);
            Log.Add(line);
        }

        /// <summary>Empties the scene and sets time, audio, input and level back to a fresh start.</summary>
        public static void Clear()
        {
            Objects.Clear(); destroys.Clear(); routines.Clear(); Log.Clear(); Drawn.Clear();
            time = 0; levelToLoad = null; keyNext = null; clickNext = null; QuitCalled = false;
            Time.timeScale = 1; AudioListener.volume = 1; AudioListener.pause = false; Application.loadedLevel = 0;
        }

        public static void PressKey(KeyCode key) => keyNext = key;
        public static void Click(float x, float y) => clickNext = (x, y);
        public static void Wait(float seconds) => Frames((int)Math.Round(seconds / FrameTime));

        /// <summary>OnCollisionEnter to both objects.</summary>
        public static void Hit(GameObject a, GameObject b)
        {
            Deliver(a, "OnCollisionEnter", new Collision { gameObject = b });
            Deliver(b, "OnCollisionEnter", new Collision { gameObject = a });
        }

        /// <summary>OnTriggerEnter to both objects, each with the other's Collider.</summary>
        public static void Enter(GameObject a, GameObject b)
        {
            Deliver(a, "OnTriggerEnter", b.GetComponent<Collider>() ?? new Collider { gameObject = b });
            Deliver(b, "OnTriggerEnter", a.GetComponent<Collider>() ?? new Collider { gameObject = a });
        }

        /// <summary>The message to every component of an active object that has the method; false when none has.</summary>
        internal static bool Deliver(GameObject target, string method, object value)
        {
            bool received = false;
            if (target.activeInHierarchy)
                foreach (var c in target.components.ToArray())
                    received |= Call(c, method, value);
            return received;
        }

        /// <summary>Calls a message method, private or public; an exception is logged as Unity does.</summary>
        internal static bool Call(object target, string method, object value = null)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null)
                return false;
            try { m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value }); }
            catch (TargetInvocationException e) { Say("exception in " + target.GetType().Name + "." + method + ": " + e.InnerException.Message); }
            return true;
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (routine.MoveNext())
                    routines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
            catch (Exception e) { Say("exception in coroutine of " + owner.GetType().Name + ": " + e.Message); }
        }

        static bool Running(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy && Objects.Contains(b.gameObject);

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Frame();
        }

        static void Frame()
        {
            keyDown = keyNext; keyNext = null;
            click = clickNext; clickNext = null;
            var behaviours = Objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
            foreach (var b in behaviours.Where(b => !b.awoken && b.gameObject.activeInHierarchy))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (var b in behaviours.Where(b => !b.started && Running(b)))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in behaviours.Where(b => b.started && Running(b)))
                Call(b, "Update");
            Drawn.Clear();
            foreach (var b in behaviours.Where(b => b.started && Running(b)))
                Call(b, "OnGUI");
            time += Time.deltaTime;
            // Coroutines resume after OnGUI here, whereas Unity resumes them after Update and
            // before rendering and OnGUI.
            foreach (var r in routines.ToArray())
            {
                bool alive = Objects.Contains(r.owner.gameObject) && r.owner.gameObject.activeInHierarchy;
                if (!alive || (Time.timeScale > 0 && time >= r.at - 1e-6))
                {
                    routines.Remove(r);
                    if (alive)
                        Resume(r.owner, r.routine);
                }
            }
            // The 1e-6 slack lets a destroy due at t fire in the frame whose summed float steps
            // fall just short of t.
            foreach (var d in destroys.Where(d => d.at <= time + 1e-6).ToArray())
            {
                destroys.Remove(d);
                Objects.RemoveAll(o => IsUnder(o.transform, d.obj));
            }
            if (levelToLoad is int level)
            {
                Objects.Clear(); destroys.Clear(); routines.Clear();
                levelToLoad = null;
                Application.loadedLevel = level;
                Say("loaded level " + level);
            }
        }

        static bool IsUnder(Transform t, GameObject obj) => t != null && (t.gameObject == obj || IsUnder(t.parent, obj));
    }
}
