// Stand-in for the Unity engine: only the members that src/ and example/ call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object { public string name; }
    public class Sprite : Object { }
    public class AudioSource : MonoBehaviour { }

    public class MonoBehaviour : Object
    {
        public bool enabled = true;
        /// <summary>
        /// Invokes the method on this component only, unlike Unity, which reaches every component
        /// of its GameObject.
        /// </summary>
        public void SendMessage(string methodName) => GetType().GetMethod(methodName,
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class GameObject : Object
    {
        public static readonly List<GameObject> scene = new();
        readonly List<Object> components = new();
        public bool activeSelf { get; private set; } = true;
        public GameObject(string name) { this.name = name; scene.Add(this); }
        public static GameObject Find(string name) => scene.Find(o => o.activeSelf && o.name == name);
        public T AddComponent<T>() where T : Object, new() { var c = new T(); components.Add(c); return c; }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => activeSelf = value;
    }

    public static class Resources
    {
        /// <summary>
        /// Ignores type and always makes a Sprite, unlike Unity, which loads an asset of that type.
        /// </summary>
        public static Object Load(string path, Type type) =>
            Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources")).Select(Path.GetFileNameWithoutExtension)
                .Where(f => f.Equals(path, StringComparison.OrdinalIgnoreCase)).Select(f => new Sprite { name = f }).FirstOrDefault();
    }

    public enum KeyCode { Escape }
    public static class Input
    {
        public static KeyCode? pressed;
        public static bool GetKeyDown(KeyCode key) => pressed == key;
    }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
    public static class Application { public static void OpenURL(string url) => Console.WriteLine("open " + url); }
}

namespace UnityEngine.UI { public class Image : MonoBehaviour { public Sprite sprite; } }
