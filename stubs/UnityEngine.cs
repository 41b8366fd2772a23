// Stands in for the Unity engine, with only the members that src/Assets and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public static List<GameObject> scene = new();
        /// <summary>
        /// Removes a GameObject from the list at once and ignores components, unlike Unity, which
        /// destroys either later in the frame.
        /// </summary>
        public static void Destroy(Object obj) => scene.Remove(obj as GameObject);
        public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();
        internal static IEnumerable<T> FindObjectsOfType<T>() => scene.SelectMany(g => g.components.OfType<T>());
    }

    public class GameObject : Object
    {
        public int layer;
        public Transform transform;
        internal List<Component> components = new();
        public GameObject(string name) { this.name = name; scene.Add(this); transform = AddComponent<Transform>(); }
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SendMessage(string method, params object[] args) =>
            components.ForEach(c => c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args));
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }
    public class Transform : Component { public Vector3 position, localScale = new(1, 1, 1); }

    public struct Vector2(float x, float y)
    {
        public float x = x, y = y;
        public static readonly Vector2 right = new(1, 0), left = new(-1, 0), up = new(0, 1), down = new(0, -1);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
        public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    }

    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public override string ToString() => $"({x:0.00}, {y:0.00})";
    }

    /// <summary>
    /// Fixed at 0.02 seconds, unlike Unity, where it varies each frame.
    /// </summary>
    public static class Time { public static float deltaTime = 0.02f; }
    public static class Mathf { public static float Abs(float f) => Math.Abs(f); }
    public enum KeyCode { A, D, W, Return }
    public static class Input { public static HashSet<KeyCode> held = new(); public static bool GetKey(KeyCode key) => held.Contains(key); }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        internal List<BoxCollider2D> touching = new();
        public void AddForce(Vector2 force) => velocity += force * Time.deltaTime;
    }

    public class Collider2D : Component { }
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new(1, 1);
        internal Vector2 half => new(size.x * transform.localScale.x / 2, size.y * transform.localScale.y / 2);
        internal bool Holds(Vector2 centre, Vector2 extent) => Mathf.Abs(centre.x - transform.position.x) < half.x + extent.x && Mathf.Abs(centre.y - transform.position.y) < half.y + extent.y;
    }

    public static class Physics2D
    {
        /// <summary>
        /// Tests only the point at the ray's end, unlike Unity, which checks the whole segment and
        /// returns a hit, not a bool.
        /// </summary>
        public static bool Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) =>
            Object.FindObjectsOfType<BoxCollider2D>().Any(b => (1 << b.gameObject.layer & layerMask) != 0 && b.Holds(origin + direction * distance, default));

        /// <summary>
        /// Applies no gravity and no collision response, unlike Unity: bodies pass through
        /// colliders and only raise OnTriggerEnter2D on a new overlap.
        /// </summary>
        public static void Simulate(float step)
        {
            foreach (var body in Object.FindObjectsOfType<Rigidbody2D>().ToList())
            {
                body.transform.position += (Vector3)(body.velocity * step);
                var box = body.GetComponent<BoxCollider2D>();
                var now = Object.FindObjectsOfType<BoxCollider2D>().Where(b => b != box && b.Holds(body.transform.position, box.half)).ToList();
                foreach (var b in now.Except(body.touching)) b.gameObject.SendMessage("OnTriggerEnter2D", box);
                body.touching = now;
            }
        }
    }

    public class Animator : Component { public void SetBool(string name, bool value) { } public void SetFloat(string name, float value) { } }

    public class SpriteRenderer : Component { public Sprite sprite; public bool flipX; }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class AudioSource : Component { public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name); }
    public class SerializeField : Attribute { }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
    public class Image : Component { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string scene = "SampleScene";
        public static void LoadScene(string name) => scene = name;
        public static void LoadSceneAsync(string name) => scene = name;
        public static void UnloadSceneAsync(string name) { }
    }
}
