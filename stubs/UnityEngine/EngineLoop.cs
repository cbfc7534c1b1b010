// Stand-in for the Unity engine: the frame loop that plays Unity's part, and Time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object obj, double due)> pending = new List<(Object, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static int frame;

        // Runs one frame: Start, Update, coroutines, then the destroys that are due.
        public static void Step(float deltaTime)
        {
            frame++;
            Time.unscaledDeltaTime = deltaTime;
            Time.now += (double)deltaTime * Time.timeScale;
            foreach (Component c in components.ToArray())
            {
                if (!c.started && Live(c))
                {
                    c.started = true;
                    Send(c, "Start");
                }
            }
            foreach (Component c in components.ToArray())
                if (c.started && Live(c))
                    Send(c, "Update");
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!co.owner || !co.owner.gameObject.activeInHierarchy)
                    coroutines.Remove(co);
                else if (frame > co.frame && Time.now >= co.until)
                    Advance(co);
            }
            List<(Object obj, double due)> due;
            while ((due = pending.FindAll(p => p.due <= Time.now)).Count > 0)
            {
                pending.RemoveAll(p => p.due <= Time.now);
                foreach (var p in due)
                    DestroyNow(p.obj);
            }
        }

        // Destroys every object at once, as loading another scene would.
        public static void Clear()
        {
            foreach (GameObject g in objects.ToArray())
                DestroyNow(g);
            pending.Clear();
            coroutines.Clear();
        }

        static bool Live(Component c) => !c.destroyed && c.awoken && (!(c is Behaviour b) || b.enabled) && c.gameObject.activeInHierarchy;

        internal static void Destroy(Object obj, float t)
        {
            if (!(obj is null))
                pending.Add((obj, t > 0f ? Time.now + t : Time.now));
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
                return;
            if (obj is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToArray())
                    DestroyNow(child.gameObject);
                foreach (Component c in g.components.ToArray())
                    if (!(c is Transform))
                        DestroyNow(c);
                g.transform.parent?.children.Remove(g.transform);
                g.transform.destroyed = true;
                objects.Remove(g);
            }
            else if (obj is Component c)
            {
                // A Transform is skipped silently here. Unity refuses to destroy one too, but logs
                // an error.
                if (c is Transform)
                    return;
                // Only OnDestroy is sent. Unity first sends OnDisable to an enabled component on
                // an active object before destroying it.
                if (c.awoken)
                    Send(c, "OnDestroy");
                c.gameObject.components.Remove(c);
                components.Remove(c);
            }
            obj.destroyed = true;
        }

        internal static void Activate(GameObject g)
        {
            foreach (Component c in g.components.ToArray())
                Wake(c);
            foreach (Transform child in g.transform.children.ToArray())
                if (child.gameObject.activeSelf)
                    Activate(child.gameObject);
        }

        internal static void Wake(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Send(c, "Awake");
            }
            if (!c.destroyed && (!(c is Behaviour b) || b.enabled) && c.gameObject.activeInHierarchy)
                Send(c, "OnEnable");
        }

        // Finds the message by name on the type or its bases, whatever its access; the most derived wins.
        internal static void Send(Component c, string message)
        {
            Type type = c.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo m))
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                for (Type t = type; m == null && t != null; t = t.BaseType)
                    m = t.GetMethod(message, flags, Type.EmptyTypes);
                messages[(type, message)] = m;
            }
            // An exception from a message propagates out of Step and ends the frame. Unity logs it
            // and goes on with the other components.
            m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        // Runs the coroutine to its next yield; a yielded IEnumerator runs nested.
        internal static void Advance(Coroutine co)
        {
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                if (!top.MoveNext())
                {
                    co.stack.Pop();
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                co.frame = frame;
                co.until = top.Current is WaitForSeconds w ? Time.now + w.seconds : 0.0;
                return;
            }
            coroutines.Remove(co);
        }

        // Sets each null serialized field whose type is a [Serializable] class to a new instance.
        internal static void FillSerializedFields(Component c)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = c.GetType(); t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(flags))
                {
                    Type ft = f.FieldType;
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && ft.IsClass && !ft.IsAbstract && ft.IsDefined(typeof(SerializableAttribute), false)
                        && !ft.IsArray && !ft.IsGenericType && !typeof(Object).IsAssignableFrom(ft)
                        && ft.GetConstructor(flags & ~BindingFlags.DeclaredOnly, Type.EmptyTypes) != null && f.GetValue(c) == null)
                        f.SetValue(c, Activator.CreateInstance(ft, true));
                }
            }
        }
    }

    public static class Time
    {
        internal static double now;

        public static float unscaledDeltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        /// <summary>
        /// Unity caps Time.deltaTime at Time.maximumDeltaTime. This stub takes the step's time
        /// uncapped, so a long step counts in full.
        /// </summary>
        public static float deltaTime => unscaledDeltaTime * timeScale;
        public static float time => (float)now;
    }
}
