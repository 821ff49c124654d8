// A plain stand-in for the Unity engine, which can't be had here: only the members the scripts in
// src/ call, plus the scene table and frame loop that the start (example/) drives.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// This removes the object from the scene at once, where Unity waits until the end of the
        /// frame; a component passed here fails the cast, where Unity would remove just that
        /// component.
        /// </summary>
        public static void Destroy(Object o) => SceneManager.objects.Remove((GameObject)o);
        // The clone joins the scene with its own copies of the original's components.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var g = original as GameObject;
            // The clone keeps the original's name, where Unity appends (Clone).
            var c = new GameObject(g.name);
            c.parts = g.parts.Select(p => p.copy(c)).ToList();
            c.transform.position = position;
            c.transform.eulerAngles = rotation.eulerAngles;
            foreach (var s in c.parts.OfType<MonoBehaviour>()) s.call("Awake");
            return c as T;
        }
    }

    public class GameObject : Object
    {
        public List<Component> parts = new();
        public bool activeSelf = true;
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            SceneManager.objects.Add(this);
            AddComponent(typeof(Transform));
            foreach (var t in components) AddComponent(t);
        }
        public Component AddComponent(Type t)
        {
            var c = (Component)Activator.CreateInstance(t);
            c.gameObject = this;
            parts.Add(c);
            return c;
        }
        public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => activeSelf = value;
        public Transform transform => GetComponent<Transform>();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal Component copy(GameObject g)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = g;
            return c;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal void call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class Transform : Component
    {
        public Vector3 position, eulerAngles;
        /// <summary>
        /// Angles are added raw and never wrapped, so turning 0 by -45 reads -45, where Unity
        /// reports 315.
        /// </summary>
        public void Rotate(float x, float y, float z) => eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Vector2 { public float x, y; }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity => new Quaternion();
    }

    public static class Time { public static float deltaTime; }
    public static class Mathf { public static float Max(float a, float b) => Math.Max(a, b); }

    public static class Random
    {
        static System.Random random = new();
        public static int Range(int min, int max) => random.Next(min, max);
        public static float value => (float)random.NextDouble();
    }

    public enum ForceMode { Impulse }

    // Mass 1: an impulse adds to the velocity. A prefab outside the scene is not simulated.
    public class Rigidbody : Component
    {
        /// <summary>
        /// The velocity is only stored: nothing moves the object or applies gravity, as Unity's
        /// physics would.
        /// </summary>
        public Vector3 velocity;
        public void AddForce(float x, float y, float z, ForceMode mode)
        {
            if (SceneManager.objects.Contains(gameObject)) velocity = new Vector3(velocity.x + x, velocity.y + y, velocity.z + z);
        }
    }

    public class Renderer : Component { public Material material; }
    public struct Material { public Color color; }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color black = new(0, 0, 0, 1), red = new(1, 0, 0, 1);
        public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
    }

    public struct Touch { public Vector2 position; }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
    }

    public struct Ray { public Vector3 origin, direction; }
    public struct RaycastHit { public Transform transform; }

    public class Camera : Component
    {
        /// <summary>
        /// The first camera in the scene is returned, where Unity looks only for an enabled camera
        /// tagged MainCamera.
        /// </summary>
        public static Camera main => SceneManager.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
        // A screen point is that many units right and up of the camera; the ray looks along its facing.
        public Ray ScreenPointToRay(Vector2 point)
        {
            var turn = transform.eulerAngles.y * Math.PI / 180;
            float cos = (float)Math.Cos(turn), sin = (float)Math.Sin(turn);
            var p = transform.position;
            return new Ray { origin = new Vector3(p.x + point.x * cos, p.y + point.y, p.z - point.x * sin), direction = new Vector3(sin, 0, cos) };
        }
    }

    public static class Physics
    {
        // Every active object with a Renderer is a ball of radius 0.5; the nearest one met is hit.
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            var nearest = float.MaxValue;
            foreach (var g in SceneManager.objects.Where(o => o.activeSelf && o.GetComponent<Renderer>() != null))
            {
                Vector3 o = ray.origin, d = ray.direction, p = g.transform.position;
                float x = p.x - o.x, y = p.y - o.y, z = p.z - o.z, along = x * d.x + y * d.y + z * d.z;
                if (along >= 0 && along < nearest && x * x + y * y + z * z - along * along <= 0.25f)
                {
                    nearest = along;
                    hit.transform = g.transform;
                }
            }
            return hit.transform != null;
        }
    }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("sound from " + gameObject.name);
    }

    public class AudioClip : Object { }
    public class Canvas : Component { }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory only and vanish when the process ends, where Unity writes them to
        /// disk.
        /// </summary>
        public static Dictionary<string, int> saved = new();
        public static void SetInt(string key, int value) => saved[key] = value;
        public static int GetInt(string key, int fallback = 0) => saved.TryGetValue(key, out var v) ? v : fallback;
    }

    public static class Application
    {
        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color color = Color.black;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Dictionary<string, Action> scenes = new();
        public static List<GameObject> objects = new();
        public static string scene, next;
        // As in Unity, the scene changes at the end of the frame.
        public static void LoadScene(string name) => next = name;
        public static void load(string name)
        {
            scene = name;
            next = null;
            objects = new();
            scenes[name]();
            foreach (var s in scripts()) s.call("Awake");
            start();
        }
        public static void frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            start();
            foreach (var s in scripts()) if (s.gameObject.activeSelf && objects.Contains(s.gameObject)) s.call("Update");
            if (next != null) load(next);
        }
        static void start()
        {
            foreach (var s in scripts()) if (!s.started) { s.started = true; s.call("Start"); }
        }
        static MonoBehaviour[] scripts() => objects.Where(o => o.activeSelf).SelectMany(o => o.parts.OfType<MonoBehaviour>()).ToArray();
    }
}
