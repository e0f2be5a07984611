// Stand-in for Unity: Time, the live object registry, the life-cycle messages sent by reflection, coroutines and one frame of the loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        internal static float time, fixedTime, delta;
        internal static bool inFixedStep;

        public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : delta; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; internal set; }
        public static float realtimeSinceStartup { get { return (float)StandInPlayer.Now; } }
        public static float timeScale { get; set; } = 1f;
    }

    internal static class Engine
    {
        internal const string DontDestroyScene = "DontDestroyOnLoad";
        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        // Snapshots in tree order: the live objects, or an object and its descendants.
        internal static List<GameObject> LiveObjects()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (Transform root in roots)
                Collect(root, list);
            return list;
        }

        internal static List<GameObject> Tree(GameObject go)
        {
            List<GameObject> list = new List<GameObject>();
            Collect(go.transform, list);
            return list;
        }

        private static void Collect(Transform t, List<GameObject> list)
        {
            list.Add(t.gameObject);
            foreach (Transform child in t.m_Children)
                Collect(child, list);
        }

        // Registers the trees as scene roots, then wakes them, so every Awake sees all of them.
        internal static void GoLive(IEnumerable<GameObject> trees, string scene)
        {
            GameObject[] list = trees.ToArray();
            foreach (GameObject root in list)
            {
                root.scene = scene;
                roots.Add(root.transform);
                foreach (GameObject g in Tree(root))
                {
                    g.live = true;
                    behaviours.AddRange(g.components.OfType<MonoBehaviour>());
                }
            }
            foreach (GameObject root in list)
                Wake(root);
        }

        // Awake for the components of every live object that has become active in the hierarchy.
        internal static void Wake(GameObject go)
        {
            if (!go.live || !go.activeInHierarchy)
                return;
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
            {
                if (!mb.awoken && !mb.destroyed)
                {
                    mb.awoken = true;
                    // This stub sends no OnEnable after Awake, unlike Unity, which sends it next
                    // to an enabled behaviour.
                    Send(mb, "Awake");
                }
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
                Wake(child.gameObject);
        }

        internal static void Send(MonoBehaviour mb, string message)
        {
            MethodInfo m = Message(mb.GetType(), message);
            if (m == null)
                return;
            try
            {
                // The return value is dropped, so a Start written as an IEnumerator never runs its
                // body here, while Unity starts it as a coroutine.
                m.Invoke(mb, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        private static MethodInfo Message(Type type, string name)
        {
            if (!messages.TryGetValue((type, name), out MethodInfo m))
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(name, flags, null, Type.EmptyTypes, null);
                messages[(type, name)] = m;
            }
            return m;
        }

        private static void ForActive(Action<MonoBehaviour> action)
        {
            behaviours.RemoveAll(b => b.destroyed);
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.awoken && mb.isActiveAndEnabled)
                    action(mb);
        }

        private static void Start(MonoBehaviour mb)
        {
            if (!mb.started)
            {
                mb.started = true;
                Send(mb, "Start");
            }
        }

        internal static void Frame(float dt)
        {
            Time.frameCount++;
            Time.delta = Math.Min(dt, 1f / 3) * Time.timeScale;
            Time.time += Time.delta;
            SceneManager.LoadPending();
            ForActive(Start);
            while (Time.fixedTime + Time.fixedDeltaTime <= Time.time)
            {
                Time.fixedTime += Time.fixedDeltaTime;
                Time.inFixedStep = true;
                ForActive(mb => { if (mb.started) Send(mb, "FixedUpdate"); });
                Time.inFixedStep = false;
            }
            ForActive(mb => { Start(mb); Send(mb, "Update"); });
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.done && (c.owner == null || !c.owner.gameObject.activeInHierarchy))
                    c.done = true;
                if (!c.done && Ready(c))
                    Step(c);
            }
            coroutines.RemoveAll(c => c.done);
            ForActive(mb => Send(mb, "LateUpdate"));
            FlushDestroy();
            Input.NextFrame();
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        private static void Step(Coroutine c)
        {
            try
            {
                c.done = !c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                c.done = true;
            }
            if (c.done)
                return;
            c.wait = c.routine.Current;
            c.readyFrame = Time.frameCount + 1;
            if (c.wait is WaitForSeconds w)
                c.readyTime = Time.time + w.seconds;
        }

        private static bool Ready(Coroutine c)
        {
            if (Time.frameCount < c.readyFrame)
                return false;
            switch (c.wait)
            {
                case WaitForSeconds _: return Time.time >= c.readyTime;
                case AsyncOperation op: return op.isDone;
                // Any other yielded value, including a Coroutine, resumes on the next frame, where
                // Unity waits for a yielded coroutine to finish.
                default: return true;
            }
        }

        internal static void FlushDestroy()
        {
            while (pendingDestroy.Count > 0)
            {
                Object[] list = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (Object o in list)
                    DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object o)
        {
            if ((object)o == null || o.destroyed)
                return;
            // Destroying a component throws InvalidCastException here, where Unity removes just
            // that component.
            GameObject go = (GameObject)o;
            foreach (Transform child in go.transform.m_Children.ToArray())
                DestroyNow(child.gameObject);
            go.transform.Siblings?.Remove(go.transform);
            // This stub sends no OnDisable or OnDestroy, where Unity sends them to the behaviours
            // being destroyed.
            foreach (Component c in go.components)
                c.destroyed = true;
            go.destroyed = true;
        }

        internal static void Quit()
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.awoken && !mb.destroyed)
                    Send(mb, "OnApplicationQuit");
        }
    }
}
