// Plain stand-ins for the Unity engine and the game's ModLoader, which no registry serves: only what the mod calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace spaar.ModLoader
{
    public abstract class Mod
    {
        public abstract string Name { get; }
        public abstract string DisplayName { get; }
        public abstract string Author { get; }
        public abstract Version Version { get; }
        public abstract string VersionExtra { get; }
        public abstract string BesiegeVersion { get; }
        public abstract bool CanBeUnloaded { get; }
        public abstract bool Preload { get; }
        public abstract void OnLoad();
        public abstract void OnUnload();
    }
}

namespace UnityEngine
{
    public class Object
    {
        protected static readonly List<Component> Scene = new List<Component>();

        public static void Destroy(Object obj)
        {
            // Removal happens at once and leaves child objects behind, unlike Unity, which
            // destroys the object after the current Update loop along with its children.
            Scene.RemoveAll(c => c == obj || c.gameObject == obj);
        }

        /// <summary>
        /// Does nothing here; Unity keeps the object alive across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj) { }
    }

    public class GameObject : Object
    {
        public string name;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public GameObject gameObject => this;
        public Transform transform => GetComponent<Transform>();

        public static GameObject Find(string name) => Scene.Select(c => c.gameObject).FirstOrDefault(g => g.name == name);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            Scene.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => Scene.OfType<T>().FirstOrDefault(c => c.gameObject == this);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component, IEnumerable
    {
        public Transform parent;

        public IEnumerator GetEnumerator() => Scene.OfType<Transform>().Where(t => t.parent == this).ToList().GetEnumerator();
    }

    public static class Time
    {
        static readonly Stopwatch Clock = Stopwatch.StartNew();

        public static float realtimeSinceStartup => (float)Clock.Elapsed.TotalSeconds;
    }
}
