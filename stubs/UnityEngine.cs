// Stand-in for the Unity engine: the members that the scripts in src/ call, and a plain frame loop
// (Engine) that plays the scenes in game time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public enum KeyCode { Q, E, R, T, Y }

    public static class Input
    {
        internal static KeyCode[] keys = new KeyCode[0];
        internal static float horizontal;

        public static bool GetKeyDown(KeyCode key) => Array.IndexOf(keys, key) >= 0;
        /// <summary>
        /// Returns the clamped raw value set for the frame with no smoothing, unlike Unity's
        /// default Horizontal axis, which eases toward it, and any other axis name gives 0 here,
        /// where Unity throws for an undefined axis.
        /// </summary>
        public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : 0;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Application
    {
        /// <summary>
        /// Stops the stub's frame loop; Unity ignores Quit in the editor and closes the player
        /// otherwise.
        /// </summary>
        public static void Quit() => Engine.running = false;
    }

    public class GraphicsBuffer
    {
    }

    public class GameObject
    {
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject()
        {
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class AudioSource : Component
    {
        public int plays;

        /// <summary>
        /// Only counts the call; no sound plays.
        /// </summary>
        public void Play() => plays++;
    }

    public class Animator : Component
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public class SpriteRenderer : Component
    {
        public bool flipX;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invoke { behaviour = this, methodName = methodName, due = Engine.time + time, repeatRate = repeatRate });
        }
    }

    public static class Engine
    {
        public static int scene = -1;
        public static bool running;
        internal static float time;
        internal static int nextScene = -1;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Invoke> invokes = new List<Invoke>();
        static Action<int> buildScene;

        internal class Invoke
        {
            public MonoBehaviour behaviour;
            public string methodName;
            public float due, repeatRate;
        }

        // build is the editor's part: it creates the objects of the scene at a build index.
        public static void Start(int index, Action<int> build)
        {
            buildScene = build;
            running = true;
            time = 0;
            Load(index);
        }

        public static void Frame(float deltaTime, float horizontal, params KeyCode[] keys)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            Input.horizontal = Math.Clamp(horizontal, -1f, 1f);
            Input.keys = keys;
            var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in behaviours)
            {
                Call(behaviour, "Update");
            }
            Invoke next;
            while ((next = invokes.Where(i => i.due <= time).OrderBy(i => i.due).FirstOrDefault()) != null)
            {
                if (next.repeatRate > 0)
                {
                    next.due += next.repeatRate;
                }
                else
                {
                    invokes.Remove(next);
                }
                Call(next.behaviour, next.methodName);
            }
            if (nextScene >= 0)
            {
                Load(nextScene);
            }
        }

        static void Load(int index)
        {
            objects.Clear();
            invokes.Clear();
            nextScene = -1;
            scene = index;
            buildScene(index);
        }

        static void Call(MonoBehaviour behaviour, string methodName)
        {
            behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Like Unity, the scene is replaced once the frame ends; the last request wins.
        public static void LoadScene(int sceneBuildIndex) => Engine.nextScene = sceneBuildIndex;
    }
}
