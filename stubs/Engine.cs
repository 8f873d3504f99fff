// A plain stand-in for the Unity engine, not Unity itself: the scene's objects, their components
// and one frame of the player loop, only as far as the game's scripts and the start need them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side: the objects of the loaded scene and the frame loop, at a fixed frame time.
    /// </summary>
    public static class Engine
    {
        public const int FrameRate = 60;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static int frameCount;
        /// <summary>
        /// Set by SceneManager.LoadScene and Application.Quit; the host acts on them after the frame.
        /// </summary>
        public static int? sceneToLoad;
        public static bool quitRequested;
        static readonly List<(IEnumerator routine, float at, int frame)> routines = new List<(IEnumerator, float, int)>();

        /// <summary>
        /// Game time in seconds at the start of the current frame.
        /// </summary>
        public static float time => (float)frameCount / FrameRate;

        /// <summary>
        /// Unloads the scene, as before a scene loads.
        /// </summary>
        public static void Clear()
        {
            objects.Clear();
            routines.Clear();
            frameCount = 0;
            sceneToLoad = null;
            quitRequested = false;
        }

        /// <summary>
        /// Plays one frame with these buttons and keys down: Start, Update, coroutines, animators.
        /// </summary>
        public static void Frame(params string[] pressed)
        {
            Input.down = new HashSet<string>(pressed);
            var behaviours = objects.Where(o => o.activeSelf).SelectMany(o => o.Components<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in behaviours)
            {
                Call(behaviour, "Update");
            }
            foreach (var waiting in routines.Where(r => r.frame < frameCount && time >= r.at).ToList())
            {
                routines.Remove(waiting);
                Resume(waiting.routine);
            }
            foreach (var animator in objects.Where(o => o.activeSelf).SelectMany(o => o.Components<Animator>()))
            {
                animator.normalizedTime += animator.speed / FrameRate / animator.length;
            }
            Input.down.Clear();
            frameCount++;
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), frameCount));
            }
        }

        static void Call(MonoBehaviour behaviour, string message)
        {
            behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
        }
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public int layer;
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public GameObject gameObject => this;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        internal IEnumerable<T> Components<T>()
        {
            return components.OfType<T>();
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Runs the routine to its first yield at once; the frame loop resumes it after that.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(routine);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        /// <summary>
        /// Degrees about x (pitch), then about y (turn), as TransformDirection applies them.
        /// </summary>
        public Vector3 eulerAngles;

        public Vector3 TransformDirection(Vector3 direction)
        {
            float pitch = eulerAngles.x * MathF.PI / 180, turn = eulerAngles.y * MathF.PI / 180;
            float y = direction.y * MathF.Cos(pitch) - direction.z * MathF.Sin(pitch);
            float z = direction.y * MathF.Sin(pitch) + direction.z * MathF.Cos(pitch);
            return new Vector3(direction.x * MathF.Cos(turn) + z * MathF.Sin(turn), y, z * MathF.Cos(turn) - direction.x * MathF.Sin(turn));
        }
    }
}
