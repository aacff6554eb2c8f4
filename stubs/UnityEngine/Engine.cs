// Stand-in for the engine's player loop (UnityEngine): it runs frames (Start, Update, coroutines, LateUpdate, OnGUI,
// then the destroys of the frame) and calls the scripts' messages by name, as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> s_objects = new List<GameObject>();
        internal static readonly List<Object> s_pendingDestroy = new List<Object>();
        static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();

        /// <summary>Runs one frame.</summary>
        public static void Step(float deltaTime = 1f / 60f)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;
            var behaviours = s_objects.ToArray().SelectMany(go => go.m_components.OfType<Behaviour>()).ToArray();
            foreach (var b in behaviours)
                if (b && b.isActiveAndEnabled && !b.m_started) { b.m_started = true; Call(b, "Start", null); }
            // No FixedUpdate pass runs in this stub, while Unity calls FixedUpdate on its fixed
            // timestep ahead of Update.
            Send(behaviours, "Update");
            foreach (var m in behaviours.OfType<MonoBehaviour>())
                foreach (var co in m.m_coroutines.ToArray())
                    if (m && m.gameObject.activeInHierarchy) co.Tick();
            Send(behaviours, "LateUpdate");
            // OnGUI runs once a frame here, whereas Unity calls it once for each GUI event, such
            // as a layout and a repaint pass.
            Send(behaviours, "OnGUI");
            foreach (var o in s_pendingDestroy.ToArray()) if (o) o.DestroyNow();
            s_pendingDestroy.Clear();
        }

        public static void Run(int frames, float deltaTime = 1f / 60f) { for (int i = 0; i < frames; i++) Step(deltaTime); }

        /// <summary>Destroys every object, as loading an empty scene does.</summary>
        public static void Reset()
        {
            DestroyHierarchies(s_objects.Where(go => go.transform.parent == null).ToArray());
            s_objects.Clear();
            s_pendingDestroy.Clear();
            Time.time = 0f;
            Time.frameCount = 0;
        }

        /// <summary>Every script gets OnDisable and OnDestroy while the objects are still whole; then they are gone.</summary>
        internal static void DestroyHierarchies(GameObject[] roots)
        {
            var all = roots.Where(r => r).SelectMany(r => r.Hierarchy()).ToArray();
            foreach (var go in all)
                foreach (var c in go.m_components.ToArray()) Deactivate(c, true, true);
            foreach (var go in all)
            {
                foreach (var c in go.m_components) c.m_destroyed = true;
                go.m_destroyed = true;
                s_objects.Remove(go);
            }
            foreach (var r in roots) r.transform.SetParent(null);
        }

        static void Send(Behaviour[] behaviours, string message)
        {
            foreach (var b in behaviours) if (b && b.isActiveAndEnabled) Call(b, message, null);
        }

        internal static void Activate(Component c)
        {
            var b = c as Behaviour;
            if (b == null) return;
            if (!b.m_awoken) { b.m_awoken = true; Call(b, "Awake", null); }
            if (b && b.enabled && b.gameObject.activeInHierarchy && !b.m_onEnabled) { b.m_onEnabled = true; Call(b, "OnEnable", null); }
        }

        internal static void Deactivate(Component c, bool destroying, bool stopCoroutines)
        {
            var b = c as Behaviour;
            if (b == null) return;
            if (b.m_onEnabled) { b.m_onEnabled = false; Call(b, "OnDisable", null); }
            if (stopCoroutines && b is MonoBehaviour) ((MonoBehaviour)b).StopAllCoroutines();
            if (destroying && b.m_awoken) Call(b, "OnDestroy", null);
        }

        internal static void HierarchyActiveChanged(GameObject go, bool active)
        {
            foreach (var c in go.m_components.ToArray())
                if (active) Activate(c); else Deactivate(c, false, true);
            foreach (var child in go.transform.m_children.ToArray())
                if (child.gameObject.activeSelf) HierarchyActiveChanged(child.gameObject, active);
        }

        /// <summary>Calls a message method by name, with no argument or with one.</summary>
        internal static void Call(object target, string name, object arg)
        {
            var type = target.GetType();
            string key = type.FullName + "." + name;
            MethodInfo m;
            if (!s_methods.TryGetValue(key, out m))
            {
                for (var t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                s_methods[key] = m;
            }
            if (m == null) return;
            // An exception thrown by a script is rethrown to the caller and stops the rest of the
            // frame. Unity logs such an exception and goes on calling the other scripts.
            try
            {
                var result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator && target is MonoBehaviour) ((MonoBehaviour)target).StartCoroutine((IEnumerator)result);
            }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }

    /// <summary>A running coroutine: resumed once a frame, after Update, when what it waits for is over.</summary>
    public sealed class Coroutine
    {
        readonly MonoBehaviour m_owner;
        readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        object m_wait;
        int m_lastFrame = -1;
        internal bool m_done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { m_owner = owner; m_stack.Push(routine); }

        internal void Tick()
        {
            if (m_done || m_lastFrame == Time.frameCount) return;
            // Only a yielded Coroutine that is still running holds this one back. Any other
            // yielded value that is not an IEnumerator resumes it on the next frame, where Unity
            // would wait out timed or end-of-frame yields.
            var co = m_wait as Coroutine;
            if (co != null && !co.m_done) return;
            MoveNext();
        }

        internal void MoveNext()
        {
            m_lastFrame = Time.frameCount;
            while (!m_done)
            {
                if (!m_stack.Peek().MoveNext())
                {
                    m_stack.Pop();
                    if (m_stack.Count == 0) { m_done = true; m_owner.m_coroutines.Remove(this); }
                    continue;
                }
                var y = m_stack.Peek().Current;
                if (y is IEnumerator) { m_stack.Push((IEnumerator)y); continue; }
                m_wait = y;
                return;
            }
        }
    }
}
