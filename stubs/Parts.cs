// A plain stand-in for the Unity engine, not Unity itself: the values, components and services
// that the game's scripts call, each doing plainly what the engine does for them.
using System;
using System.Collections.Generic;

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

        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

        public float magnitude => MathF.Sqrt(Dot(this, this));
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color yellow => new Color(1, 1, 0, 1);

        public static Color white => new Color(1, 1, 1, 1);
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        /// <summary>
        /// There is no renderer, so the ray is not drawn.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    /// <summary>
    /// The buttons and keys that are down in the current frame only.
    /// </summary>
    public static class Input
    {
        internal static HashSet<string> down = new HashSet<string>();

        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);

        public static bool GetKeyDown(string name) => down.Contains(name);
    }

    public class Animator : Component
    {
        public float speed = 1;
        /// <summary>
        /// Seconds that the current state lasts at speed 1.
        /// </summary>
        public float length = 1;
        internal float normalizedTime;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { normalizedTime = normalizedTime };
        }
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime;
    }

    public class Animation : Component
    {
        /// <summary>
        /// The clip that the last CrossFade asked for.
        /// </summary>
        public string playing { get; private set; }

        public void CrossFade(string animation)
        {
            playing = animation;
        }
    }

    public class Sprite
    {
        public string name;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    /// <summary>
    /// A sphere around its object's position that rays hit.
    /// </summary>
    public class SphereCollider : Component
    {
        public float radius = 0.5f;
    }

    public struct RaycastHit
    {
        public Transform transform;
        public float distance;
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest collider along the ray, of an active object on a layer that the mask lets through.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit { distance = maxDistance };
            direction = direction * (1 / direction.magnitude);
            foreach (var target in Engine.objects)
            {
                var collider = target.GetComponent<SphereCollider>();
                if (collider == null || !target.activeSelf || (layerMask & (1 << target.layer)) == 0)
                {
                    continue;
                }
                var toCentre = target.transform.position - origin;
                float along = Vector3.Dot(toCentre, direction);
                float aside = Vector3.Dot(toCentre, toCentre) - along * along;
                float distance = along - MathF.Sqrt(collider.radius * collider.radius - aside);
                if (distance >= 0 && distance <= hitInfo.distance)
                {
                    hitInfo = new RaycastHit { transform = target.transform, distance = distance };
                }
            }
            return hitInfo.transform != null;
        }
    }

    /// <summary>
    /// Ints kept by key for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static int GetInt(string key)
        {
            return values.GetValueOrDefault(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.quitRequested = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.sceneToLoad = sceneBuildIndex;
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// No script uses a UI type; this one only makes the namespace exist for their using directives.
    /// </summary>
    internal static class Namespace
    {
    }
}
