// Stands in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform) and its coroutine waits: only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>False when null or destroyed, as Unity's objects test.</summary>
        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

        /// <summary>Destroys a GameObject, with its children and components, at the end of the frame.</summary>
        public static void Destroy(Object obj) => Host.doomed.Add(obj);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.Objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Adds what [RequireComponent] names first, fills null GUIStyle fields as
        /// Unity's serialization does, then calls Awake.</summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(required.type) == null)
                {
                    AddComponent(required.type);
                }
            }
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.FieldType == typeof(GUIStyle) && field.GetValue(component) == null)
                {
                    field.SetValue(component, new GUIStyle { name = field.Name });
                }
            }
            components.Add(component);
            Host.Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        /// <summary>Finds an active object of the loaded scene by name.</summary>
        public static GameObject Find(string name) => Host.Objects.Find(o => o && o.activeInHierarchy && o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Host.Objects.Find(o => o && o.activeInHierarchy && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        /// <summary>This object's components of type T, then its children's, depth first.</summary>
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            var found = new List<T>(gameObject.GetComponents<T>());
            foreach (var child in transform.children)
            {
                found.AddRange(child.GetComponentsInChildren<T>());
            }
            return found.ToArray();
        }
    }

    public class Behaviour : Component
    {
        internal bool started;
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine to its first yield now, then resumes it each frame after Update.</summary>
        public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
    }

    /// <summary>Positions and rotations are world values; a parent's move does not carry its children.</summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent { get; private set; }
        public Transform root => parent == null ? this : parent.root;
        public Vector3 forward => rotation * new Vector3(0, 0, 1);
        public Vector3 right => rotation * new Vector3(1, 0, 0);

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        /// <summary>Turns by Euler angles about the local axes.</summary>
        public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) => this.type = type;
    }

    public abstract class YieldInstruction
    {
        internal abstract bool Done { get; }
    }

    /// <summary>Waits game time: a timeScale of 0 holds it.</summary>
    public class WaitForSeconds : YieldInstruction
    {
        readonly float until;
        public WaitForSeconds(float seconds) => until = Time.time + seconds;
        internal override bool Done => Time.time >= until;
    }

    public class WaitForSecondsRealtime : YieldInstruction
    {
        readonly float until;
        public WaitForSecondsRealtime(float seconds) => until = Time.realtimeSinceStartup + seconds;
        internal override bool Done => Time.realtimeSinceStartup >= until;
    }
}
