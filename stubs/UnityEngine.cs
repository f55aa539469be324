// Stand-in for the Unity engine: only the members that src/ and the example call, so the game's scripts build and run without Unity.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag;
        public bool activeSelf { get; private set; } = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return null;
        }

        // Calls the method, public or private, instance or static, on each component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            // Messages reach inactive objects here, and a message nobody handles passes silently;
            // Unity skips inactive objects and by default logs an error when there is no receiver.
            foreach (Component component in components.ToArray())
                Call(component, methodName, value);
        }

        internal static void Call(Component component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            if (method != null)
                method.Invoke(method.IsStatic ? null : component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time)
        {
            // The call runs on a thread-pool thread once the delay ends, outside any frame, unlike
            // Unity, which calls it on the main thread between frames.
            Task.Delay(TimeSpan.FromSeconds(time)).ContinueWith(_ => GameObject.Call(this, methodName, null));
        }

        // The stand-in unloads no scene, so there is nothing to keep.
        public static void DontDestroyOnLoad(GameObject target) { }
    }

    public class Collider : Component { public bool enabled = true; }
    public class CapsuleCollider : Collider { }
    public class Renderer : Component { public Material sharedMaterial; }
    public class Material { public string name; }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public struct Vector2 { public float x, y; }

    public enum KeyCode { A, S, D }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public static class Input
    {
        // The keys that the host holds down for one frame.
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory only and are never saved, unlike Unity, which stores preferences
        /// on disk.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public class AsyncOperation { }

    public static class Application
    {
        public static AsyncOperation LoadLevelAsync(int index)
        {
            Debug.Log("Loading level " + index);
            return new AsyncOperation();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}
