// Stand-in for the Unity engine, which can't run here: only what src/Test calls and example/ needs.
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static implicit operator bool(Object o) => o != null;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform = new();
        List<Component> components = new();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, object value = null)
        {
            var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            // A component without the named method is skipped silently. Unity logs an error when
            // no receiver is found.
            foreach (var c in components) { c.GetType().GetMethod(methodName, flags)?.Invoke(c, value == null ? null : new[] { value }); }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform
    {
        public Vector3 position;
    }

    public struct Vector3
    {
        public float x, y;
        public Vector3(float x, float y) { this.x = x; this.y = y; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static float Distance(Vector2 a, Vector2 b) => float.Hypot(a.x - b.x, a.y - b.y);
    }

    public static class Time
    {
        public static float deltaTime = 0.02f, time;
    }

    public enum KeyCode { Space }

    public static class Input
    {
        public static KeyCode? down;
        public static float horizontal;
        public static bool GetKeyDown(KeyCode key) => down == key;
        /// <summary>
        /// The axis name is ignored here, and the same value is returned for every axis.
        /// </summary>
        public static float GetAxisRaw(string axisName) => horizontal;
    }

    public class Rigidbody2D : Component
    {
        Vector3 velocity;
        public void AddForce(Vector2 force) => velocity += new Vector3(force.x * Time.deltaTime, force.y * Time.deltaTime);
        void FixedUpdate() => transform.position += new Vector3(velocity.x * Time.deltaTime, velocity.y * Time.deltaTime);
    }

    public class Animator : Component
    {
        public void SetFloat(string name, float value) { }
        public void SetBool(string name, bool value) { }
    }

    public class Collider2D : Component { }

    public class CircleCollider2D : Collider2D { }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        float end;
        public bool isPlaying => Time.time < end;
        public void PlayOneShot(AudioClip clip, float volumeScale) => end = Time.time + clip.length;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static void Quit() => Environment.Exit(0);
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Button : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        static Scene active;
        public static event Action<Scene> sceneLoaded;
        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex)
        {
            active.buildIndex = sceneBuildIndex;
            // The event is raised at once, inside LoadScene. In Unity the scene loads later, in
            // the next frame, and the event also receives a load mode.
            sceneLoaded(active);
        }
    }
}
