// Stand-in for the Unity engine's scene objects: GameObject, Component, Behaviour, MonoBehaviour
// and Transform, with only the members that src/ and example/ use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public GameObject parent;
        public readonly Transform transform = new Transform();
        readonly List<Component> components = new List<Component>();
        bool active = true;

        /// <summary>The new object belongs to the scene being loaded.</summary>
        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        /// <summary>Active, and so are all its parents.</summary>
        public bool activeInHierarchy { get { return active && (parent == null || parent.activeInHierarchy); } }

        public void SetActive(bool value) { active = value; }

        public T GetComponent<T>() { return GetComponents<T>().FirstOrDefault(); }

        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        // The Find calls see only objects that are active in the hierarchy.
        public static GameObject Find(string name) { return Active().FirstOrDefault(o => o.name == name); }

        public static GameObject FindGameObjectWithTag(string tag) { return Active().FirstOrDefault(o => o.tag == tag); }

        public static GameObject[] FindGameObjectsWithTag(string tag) { return Active().Where(o => o.tag == tag).ToArray(); }

        static IEnumerable<GameObject> Active() { return Engine.objects.Where(o => o.activeInHierarchy); }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) { Engine.Run(routine); }

        public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Call(methodName)); }

        /// <summary>The game's log goes to standard error, as Unity's log would.</summary>
        public static void print(object message) { Console.Error.WriteLine(message); }

        /// <summary>Calls a message such as Awake, Start or Update, public or not, if the script has it.</summary>
        internal object Call(string method)
        {
            return GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }
}
