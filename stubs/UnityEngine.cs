// Stand-in for the Unity engine's scripting API: only the members that src/123.cs, the example and the
// tests call. It holds the engine's state and answers; the example does the engine's part (levels,
// frames, touches, collisions).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public bool destroyed;

        /// <summary>
        /// Marks the object destroyed at once, where Unity destroys it after the current frame's
        /// updates; a destroyed object here also stays unequal to null, since this Object does not
        /// override == as Unity's does.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                GameObject.live.Remove(gameObject);
                gameObject.components.ForEach(component => component.destroyed = true);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }

        // Clones the prefab's object into the scene, with its position, rotation and scale.
        public static T Instantiate<T>(T original) where T : Object
        {
            // Makes a new object with only a transform, where Unity clones every component and
            // child; the result is null unless T is Transform, while Unity returns a clone of the
            // passed type.
            Transform prefab = ((Component)(Object)original).transform;
            Transform clone = new GameObject(prefab.gameObject.name + "(Clone)").transform;
            clone.position = prefab.position;
            clone.rotation = prefab.rotation;
            clone.localScale = prefab.localScale;
            return clone as T;
        }
    }

    public class GameObject : Object
    {
        // The objects of the loaded levels, in the order they were made; prefabs are not among them.
        public static readonly List<GameObject> live = new List<GameObject>();
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            live.Add(this);
        }

        public static GameObject Find(string name) => live.FirstOrDefault(gameObject => gameObject.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public Component GetComponent(string type) => components.FirstOrDefault(component => component.GetType().Name == type);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
        // No object has a parent here, so the local position is the position.
        public Vector3 localPosition => position;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
    }

    public struct Quaternion
    {
        public float z;
    }

    public struct Color
    {
        public float a;
    }

    public class Material
    {
        public Color color = new Color { a = 1 };
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class TrailRenderer : Renderer { }

    public class GUIText : Component
    {
        public string text;
        public int fontSize;
    }

    public class Camera : Component
    {
        public float orthographicSize = 5;

        // The first live camera.
        public static Camera main => GameObject.live.Select(gameObject => gameObject.GetComponent<Camera>()).FirstOrDefault(camera => camera != null);

        // Orthographic: the screen spans 2 * orthographicSize in height around the camera's position.
        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            float unitsPerPixel = 2 * orthographicSize / Screen.height;
            Vector3 at = transform.position;
            return new Vector3(at.x + (point.x - Screen.width / 2f) * unitsPerPixel, at.y + (point.y - Screen.height / 2f) * unitsPerPixel, at.z + point.z);
        }
    }

    public static class Screen
    {
        public static int width, height;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Time
    {
        public static float time;
    }

    public static class Random
    {
        private static System.Random generator = new System.Random();

        public static void InitState(int seed) { generator = new System.Random(seed); }

        // The upper bound is excluded.
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public enum RuntimePlatform { Android, IPhonePlayer, LinuxPlayer }

    public static class Application
    {
        public static RuntimePlatform platform;
        public static string persistentDataPath;
        public static int targetFrameRate = -1;
        // The level a script asked for; the engine loads it at the end of the frame.
        public static string levelToLoad;

        public static void LoadLevel(string name) { levelToLoad = name; }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value) { ints[key] = value; }
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static bool HasKey(string key) => ints.ContainsKey(key);
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { System.Console.WriteLine(message); }
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }
}
