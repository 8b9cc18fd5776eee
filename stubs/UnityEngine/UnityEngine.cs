// Stand-in for the Unity engine's core types: objects with their parents, active state and
// components, the stored prefs, the key held this frame and the log, all in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        internal static readonly List<GameObject> all = new List<GameObject>();

        public string name;
        readonly GameObject parent;
        bool activeSelf = true;
        readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Unity's constructor takes component types after the name; this stub takes a parent
        /// instead, which the scene builder uses to nest objects.
        /// </summary>
        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            all.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        // As in Unity, only an object that is active with all its parents is found.
        public static GameObject Find(string name)
        {
            return all.Find(o => o.name == name && o.activeInHierarchy);
        }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Unity by default skips inactive children; this stub searches this object and every
        /// child, depth first, whatever their active state.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            return all.Where(o => o.parent == this).Select(o => o.GetComponentInChildren<T>())
                .Prepend(GetComponent<T>()).FirstOrDefault(c => c != null);
        }

        // Calls the method of that name, private ones included, on each behaviour of this object.
        public void SendMessage(string methodName)
        {
            // A name that no behaviour defines does nothing here, while Unity by default logs an
            // error that the message had no receiver.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(behaviour, null);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Sprite
    {
        public string name;
    }

    public enum FontStyle
    {
        Normal,
        Bold
    }

    public class AudioSource : Component
    {
        public void Play()
        {
            Console.WriteLine("AudioSource: click");
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static string GetString(string key)
        {
            return prefs.TryGetValue(key, out var value) && value is string text ? text : "";
        }

        public static int GetInt(string key)
        {
            return prefs.TryGetValue(key, out var value) && value is int number ? number : 0;
        }

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
            Console.WriteLine($"PlayerPrefs: {key} = \"{value}\"");
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
            Console.WriteLine($"PlayerPrefs: {key} = {value}");
        }

        public static void DeleteAll()
        {
            prefs.Clear();
        }
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        // The host holds a key here for one frame.
        public static KeyCode heldKey;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == heldKey;
        }
    }
}
