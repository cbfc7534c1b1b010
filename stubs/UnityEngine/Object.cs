// Stand-in for the Unity engine: objects, game objects and components.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        public static void Destroy(Object obj) => EngineLoop.Destroy(obj, 0f);

        public static void Destroy(Object obj, float t) => EngineLoop.Destroy(obj, t);

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;

        public override bool Equals(object o) => base.Equals(o);

        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            EngineLoop.objects.Add(this);
        }

        public Transform transform { get; }
        public int layer { get; set; }
        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Deactivating sends nothing in this stub, whereas Unity sends OnDisable to the object's
        /// enabled behaviours.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            if (activeInHierarchy)
                EngineLoop.Activate(this);
        }

        public T AddComponent<T>() where T : Component => (T)Add(typeof(T));

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t)
                    return t;
            return default;
        }

        internal Component Add(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Exists(c => r.type.IsInstanceOfType(c)))
                    Add(r.type);
            var added = (Component)Activator.CreateInstance(type, true);
            added.gameObject = this;
            EngineLoop.FillSerializedFields(added);
            components.Add(added);
            EngineLoop.components.Add(added);
            if (activeInHierarchy)
                EngineLoop.Wake(added);
            return added;
        }
    }

    public class Component : Object
    {
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool m_Enabled = true;

        public bool enabled
        {
            get => m_Enabled;
            // Setting this to false sends no OnDisable here, unlike Unity.
            set
            {
                bool wasEnabled = m_Enabled;
                m_Enabled = value;
                if (value && !wasEnabled && awoken && gameObject.activeInHierarchy)
                    EngineLoop.Send(this, "OnEnable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs the routine at once up to its first yield; EngineLoop.Step resumes it.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // No active check is made here. Unity refuses to start a coroutine on an inactive
            // object and logs an error.
            var co = new Coroutine(this, routine);
            EngineLoop.coroutines.Add(co);
            EngineLoop.Advance(co);
            return co;
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal int frame;
        internal double until;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
