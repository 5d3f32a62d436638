// Stand-in for the Unity engine, not the engine: a scene object, its components, activation and messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        List<Component> components = new List<Component>();
        bool active_self = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public bool activeSelf { get { return active_self; } }

        public bool activeInHierarchy
        {
            get { return active_self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        // Awake, OnEnable and OnDisable run at once for this object and those below it
        public void SetActive(bool value)
        {
            active_self = value;
            foreach (GameObject o in Host.objects.ToArray())
            {
                for (Transform t = o.transform; t != null; t = t.parent)
                {
                    if (t == transform) o.sync();
                }
            }
        }

        internal void sync()
        {
            bool on = activeInHierarchy;
            foreach (Behaviour b in GetComponents(typeof(Behaviour)))
            {
                if (on && !b.awoken)
                {
                    b.awoken = true;
                    Host.call(b, "Awake");
                }
                if (b.awoken && on != b.enabled_state)
                {
                    b.enabled_state = on;
                    Host.call(b, on ? "OnEnable" : "OnDisable");
                }
            }
        }

        /// <summary>
        /// Unity runs Awake and OnEnable inside AddComponent on an active object; here they wait
        /// for the next SetActive or Host.Frame.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public Component GetComponent(Type type)
        {
            return GetComponents(type).FirstOrDefault();
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component[] GetComponents(Type type)
        {
            return components.Where(type.IsInstanceOfType).ToArray();
        }

        // delivered by name to every component that has the method; not to an inactive object
        public void SendMessage(string methodName, object value)
        {
            send(methodName, value);
        }

        public void SendMessage(string methodName)
        {
            send(methodName);
        }

        void send(string methodName, params object[] args)
        {
            bool taken = false;
            if (activeInHierarchy)
            {
                foreach (Component c in components.ToArray())
                {
                    taken |= Host.call(c, methodName, args);
                }
            }
            if (!taken) Host.print("SendMessage " + methodName + " has no receiver! (" + name + ")");
        }

        /// <summary>
        /// This matches the name only; Unity's Find also takes a path such as "parent/child".
        /// </summary>
        public static GameObject Find(string name)
        {
            return Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        /// <summary>
        /// An undefined tag gives null here, unlike Unity, which throws a UnityException.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Host.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }
    }
}
