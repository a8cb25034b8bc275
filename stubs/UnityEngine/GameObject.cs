// Stands in for the Unity engine: game objects, their components and the scripts on them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        // 0: not yet awake, 1: awake, 2: started (the player loop moves it on).
        internal int stage;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        /// <summary>
        /// Only the flag changes; Unity also calls OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Awake waits for the next frame here, whereas Unity calls it inside AddComponent on an
        /// active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Active objects of the loaded scene only.</summary>
        public static GameObject Find(string name)
        {
            return PlayerLoop.objects.Find(o => o.activeSelf && o.name == name);
        }

        /// <summary>
        /// A message nothing takes is dropped silently; Unity logs an error by default.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                Call(component, methodName, value);
            }
        }

        /// <summary>Calls the method, public or private, declared on the component's class or a base class.</summary>
        internal static void Call(Component component, string methodName, object value)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = component.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, flags);
                if (method != null)
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                    return;
                }
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public string tag => gameObject.tag;
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Runs the method once that much scaled time has passed.</summary>
        public void Invoke(string methodName, float time)
        {
            PlayerLoop.invokes.Add((this, methodName, Time.time + time));
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// A field, so position.x can be assigned in place; Unity's position property forbids that.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>Turns the rotation by these angles in degrees, about its own axes.</summary>
        public void Rotate(Vector3 eulers)
        {
            rotation = rotation * Quaternion.Euler(eulers);
        }
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// No gravity or motion; Unity's Rigidbody moves under physics.
        /// </summary>
        public Vector3 velocity;
    }

    public class Collider : Component
    {
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }
    }

    public class ScriptableObject
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            return new T();
        }
    }
}
