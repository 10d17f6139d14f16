// Stand-in of the Unity engine's UnityEngine namespace, not the engine: only what the game's scripts
// call, and Frames, through which the host program runs the frames that Unity's player loop would run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public override string ToString() => name + " (" + GetType().FullName + ")";

        /// <summary>
        /// Only behaviours are searched, in the order they were added, so a type such as
        /// AudioSource gives null here, unlike Unity, which finds any loaded object of the type.
        /// </summary>
        public static Object FindObjectOfType(Type type, bool includeInactive) =>
            Frames.behaviours.Find(b => type.IsInstanceOfType(b) && (includeInactive || b.gameObject.activeInHierarchy));
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        /// <summary>
        /// The position is stored as set and is never combined with the parent's, unlike Unity's
        /// position, which is in world space.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Frames.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            Frames.Activated();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Frames.behaviours.Add(behaviour);
                Frames.Activated();
            }
            return component;
        }

        public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

        /// <summary>
        /// A message that no component handles is ignored here, whereas Unity's SendMessage logs an
        /// error by default.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray()) Frames.Invoke(component, methodName);
        }
    }

    public class MonoBehaviour : Component
    {
        public bool enabled = true;
        internal bool awoken, started;
        readonly List<Routine> routines = new List<Routine>();

        class Routine
        {
            public IEnumerator steps;
            public float wait;
        }

        public static void print(object message) => Debug.Log(message);

        public void StartCoroutine(IEnumerator routine)
        {
            Routine entry = new Routine { steps = routine };
            routines.Add(entry);
            Next(entry);
        }

        internal void StopCoroutines() => routines.Clear();

        internal void ResumeCoroutines()
        {
            foreach (Routine routine in routines.ToArray())
                if (routines.Contains(routine) && (routine.wait -= Time.deltaTime) <= 0) Next(routine);
        }

        // Runs the routine to its next yield, which tells how long it waits; a finished one is dropped.
        void Next(Routine routine)
        {
            if (routine.steps.MoveNext()) routine.wait = routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0;
            else routines.Remove(routine);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// The host's side of the stand-in: Step runs one frame (Start, then Update, then coroutines) in
    /// the order in which the behaviours were added; Clear empties the scene before a new one.
    /// </summary>
    public static class Frames
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

        public static IEnumerable<GameObject> Objects => objects;

        public static void Clear()
        {
            objects.Clear();
            behaviours.Clear();
            Time.timeScale = 1;
            Time.deltaTime = 0;
            Input.axes.Clear();
            Application.platform = RuntimePlatform.LinuxPlayer;
        }

        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            MonoBehaviour[] now = behaviours.ToArray();
            foreach (MonoBehaviour behaviour in now)
            {
                if (Running(behaviour) && !behaviour.started)
                {
                    behaviour.started = true;
                    Invoke(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in now)
                if (Running(behaviour) && behaviour.started) Invoke(behaviour, "Update");
            foreach (MonoBehaviour behaviour in now)
                if (behaviour.gameObject.activeInHierarchy) behaviour.ResumeCoroutines();
        }

        static bool Running(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        // Wakes the behaviours whose objects are now active, and stops the coroutines of the others.
        internal static void Activated()
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviour.gameObject.activeInHierarchy) behaviour.StopCoroutines();
                else if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Invoke(behaviour, "Awake");
                }
            }
        }

        internal static void Invoke(object target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(target, null);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>
        /// An axis that was never set gives 0 here, whereas Unity throws for an axis that is not
        /// set up in its input settings.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

        /// <summary>The host's side: what the device reports for that axis until it is set again.</summary>
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 here, whereas Unity reports the real screen or window size.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    /// <summary>
    /// In Unity the platform is read-only and reports the running player; here the host sets it.
    /// </summary>
    public static class Application
    {
        /// <summary>The desktop unless the host says Android.</summary>
        public static RuntimePlatform platform { get; set; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
        public static Color green => new Color(0, 1, 0, 1);
    }
}
