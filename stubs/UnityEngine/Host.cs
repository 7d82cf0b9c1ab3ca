// Stand-in for the Unity engine: the host's part (frame loop) that the real engine plays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Stand-in host API: plays engine frames for tests and examples.</summary>
    public static class Host
    {
        internal static readonly object Gate = new object();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Exceptions thrown by Start/Update/OnGUI/Awake or coroutines (Unity logs and goes on).</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>Live game objects.</summary>
        public static GameObject[] GameObjects() { lock (Gate) return objects.ToArray(); }

        /// <summary>One frame: Time.time += deltaSeconds; Start (once), Update, coroutines, OnGUI.</summary>
        public static void Step(float deltaSeconds)
        {
            Time.time += deltaSeconds;
            MonoBehaviour[] live;
            lock (Gate) live = behaviours.ToArray();
            foreach (var b in live)
            {
                bool first;
                lock (Gate) first = started.Add(b);
                if (first && !b.destroyed) Run(b, "Start");
            }
            foreach (var b in live) if (!b.destroyed) Run(b, "Update");
            Coroutine[] cs;
            lock (Gate) cs = coroutines.ToArray();
            foreach (var c in cs) if (c.waitFor == null ? Time.time >= c.resumeAt : c.waitFor.done) Advance(c);
            // Only Awake, Start, Update and OnGUI are run; Unity also calls FixedUpdate and
            // LateUpdate, which this stub never does.
            foreach (var b in live) if (!b.destroyed) Run(b, "OnGUI");
        }

        internal static void Add(GameObject go) { lock (Gate) objects.Add(go); }

        internal static void Add(MonoBehaviour b)
        {
            lock (Gate) behaviours.Add(b);
            Run(b, "Awake");
        }

        internal static void Destroy(Object obj)
        {
            if ((object)obj == null || obj.destroyed) return;
            // Destruction takes effect at once here, while Unity delays it to the end of the
            // frame; no OnDestroy message is sent, which Unity does send.
            obj.destroyed = true;
            lock (Gate)
            {
                if (obj is GameObject go)
                {
                    objects.Remove(go);
                    foreach (var c in go.components) { c.destroyed = true; if (c is MonoBehaviour mb) behaviours.Remove(mb); }
                    foreach (var child in objects.Where(o => (object)o.transform.parent == go.transform).ToList()) Destroy(child);
                }
                else if (obj is MonoBehaviour mb) { behaviours.Remove(mb); mb.gameObject.components.Remove(mb); }
                coroutines.RemoveAll(c => c.owner.destroyed);
            }
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            lock (Gate) coroutines.Add(c);
            Advance(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            c.waitFor = null;
            while (c.stack.Count > 0 && !c.owner.destroyed)
            {
                bool more;
                try { more = c.stack.Peek().MoveNext(); }
                catch (Exception e) { lock (Gate) Errors.Add(e); more = false; c.stack.Clear(); }
                if (!more) { if (c.stack.Count > 0) c.stack.Pop(); continue; }
                switch (c.stack.Peek().Current)
                {
                    case WaitForSeconds w: c.resumeAt = Time.time + w.seconds; return;
                    case Coroutine other: c.waitFor = other; return;
                    case IEnumerator nested: c.stack.Push(nested); continue;
                    default: c.resumeAt = Time.time; return; // null or anything else: next frame
                }
            }
            c.done = true;
            lock (Gate) coroutines.Remove(c);
        }

        // Unity calls these messages by name, whatever their visibility.
        static void Run(MonoBehaviour b, string message)
        {
            for (var t = b.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m == null) continue;
                // Any message that returns an IEnumerator is started as a coroutine here,
                // including Update and OnGUI, whereas Unity does so only for Start and some event
                // messages.
                try { if (m.Invoke(b, null) is IEnumerator e) b.StartCoroutine(e); }
                catch (TargetInvocationException e) { lock (Gate) Errors.Add(e.InnerException); }
                return;
            }
        }
    }
}
