// Stand-in for the Unity engine: only what the scripts, the start and the tests call.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static T[] FindObjectsOfType<T>() => GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();

        public static implicit operator bool(Object o) => o != null;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = [];
        internal readonly List<Component> components = [];

        public GameObject()
        {
            scene.Add(this);
            transform = AddComponent<Transform>();
        }

        public bool activeSelf = true;
        public Transform transform { get; }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A method that no component has is skipped silently here, unlike Unity, which by default
        /// logs an error when nothing receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components)
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, value == null ? null : [value]);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the routine to its end at once, ignoring what it yields, such as WaitForSeconds,
        /// unlike Unity, which resumes it over later frames.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent;
        public Transform root => parent?.root ?? this;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public void MovePosition(Vector3 position) => transform.position = position;
        public void MoveRotation(Quaternion rotation) => transform.rotation = rotation;
    }

    public class BoxCollider : Component
    {
    }

    public class Collision
    {
        public Transform transform;
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 zero => new();
        public static Vector3 up => new(0, 1, 0);
        public static Vector3 down => new(0, -1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public record struct Quaternion(Vector3 eulerAngles);

    public record struct Ray(Vector3 origin, Vector3 direction);

    public record struct RaycastHit(Vector3 point);

    public static class Physics
    {
        /// <summary>
        /// Only BoxColliders count, each as a unit cube at its position whatever its size or
        /// rotation, unlike Unity, which uses each collider's real shape.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            // Straight down only.
            var top = Object.FindObjectsOfType<BoxCollider>().Select(box => box.transform.position)
                .Where(p => Math.Abs(p.x - ray.origin.x) <= 0.5f && Math.Abs(p.z - ray.origin.z) <= 0.5f)
                .Select(p => (float?)(p.y + 0.5f))
                .Where(y => y <= ray.origin.y && y >= ray.origin.y - maxDistance).Max();
            hit = new RaycastHit(ray.origin with { y = top ?? 0 });
            return top != null;
        }
    }

    public record WaitForSeconds(float seconds);

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }

    public class Header : Attribute
    {
        public Header(string header)
        {
        }
    }

    public class Tooltip : Attribute
    {
        public Tooltip(string tooltip)
        {
        }
    }
}
