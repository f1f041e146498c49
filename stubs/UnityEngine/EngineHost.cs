// Stand-in for the Unity engine: the player loop (EngineHost, stand-in only), Time, Input and KeyCode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>Drives the engine stand-in: the host registers scene builders and calls Frame.</summary>
    public static class EngineHost
    {
        const double Epsilon = 1e-6;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static int sceneIndex = -1;
        static readonly HashSet<KeyCode> queuedKeys = new HashSet<KeyCode>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static readonly List<AsyncOperation> loadOps = new List<AsyncOperation>();
        static readonly List<Action> later = new List<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frameCount, pendingScene = -1;

        sealed class Invocation { public MonoBehaviour owner; public string name; public double at; }

        public static bool QuitRequested { get; internal set; }

        /// <summary>Registers the builder that creates the objects of a build index.</summary>
        public static void RegisterScene(int buildIndex, Action build) => builders[buildIndex] = build;

        /// <summary>Input.GetKeyDown(key) is true during the next Frame only.</summary>
        public static void PressKey(KeyCode key) => queuedKeys.Add(key);

        /// <summary>Runs a service's callback (an ad's result) at the start of the next frame.</summary>
        internal static void Later(Action action) => later.Add(action);

        /// <summary>One frame: time, input, callbacks, Start, Update, invokes, coroutines, destroys, scene load.</summary>
        public static void Frame(float deltaTime)
        {
            frameCount++;
            // The frame time is scaled but never clamped, unlike Unity, where deltaTime is capped
            // at Time.maximumDeltaTime. A long frame passed to Frame therefore advances the clock,
            // WaitForSeconds coroutines and Invoke timers by its full length in one step.
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.clock += Time.deltaTime;
            keysDown.Clear();
            keysDown.UnionWith(queuedKeys);
            queuedKeys.Clear();

            Action[] due = later.ToArray();
            later.Clear();
            foreach (Action action in due)
            {
                try { action(); }
                catch (Exception e) { Debug.LogError(e); }
            }

            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.on && !b.started) { b.started = true; Send(b, "Start"); }
            // After Update, this stub only runs invokes, coroutines, destroys and the scene load.
            // It never sends LateUpdate or FixedUpdate, unlike Unity, which calls LateUpdate after
            // Update every frame and FixedUpdate on its fixed timestep. Code placed in those
            // methods never runs here.
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.on && b.started) Send(b, "Update");

            foreach (Invocation inv in invokes.Where(i => i.at <= Time.clock + Epsilon).OrderBy(i => i.at).ToList())
            {
                if (!invokes.Remove(inv) || !inv.owner.Alive) continue;
                MethodInfo m = FindMethod(inv.owner.GetType(), inv.name);
                if (m != null) Call(inv.owner, m);
            }

            RunCoroutines(false);
            RunCoroutines(true);

            for (int i; (i = destroys.FindIndex(d => d.at <= Time.clock + Epsilon)) >= 0;)
            {
                Object obj = destroys[i].obj;
                destroys.RemoveAt(i);
                DestroyNow(obj);
            }
            Purge();
            // With no async operation queued, All is true on the empty list, so a requested scene
            // is built at the end of the same Frame call, before the next frame's Update. An async
            // load also waits for AsyncOperation.LoadSeconds of scaled time.
            if (pendingScene >= 0 && loadOps.All(op => Time.clock - op.startedAt + Epsilon >= AsyncOperation.LoadSeconds)) LoadPendingScene();
            keysDown.Clear();
        }

        /// <summary>For tests: drops every object and all engine state without messages.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            builders.Clear();
            loadOps.Clear();
            later.Clear();
            queuedKeys.Clear();
            keysDown.Clear();
            pendingScene = sceneIndex = -1;
            frameCount = 0;
            Time.clock = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            QuitRequested = false;
            AudioListener.pause = false;
            PlayerPrefs.Unload();
        }

        // ---- messages and activation ----

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(name, flags, null, Type.EmptyTypes, null);
            return methods[(type, name)] = m;
        }

        internal static void Send(MonoBehaviour b, string message)
        {
            MethodInfo m = FindMethod(b.GetType(), message);
            if (m != null) Call(b, m);
        }

        static object Call(object target, MethodInfo m)
        {
            try { return m.Invoke(target, null); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); return null; }
        }

        /// <summary>Brings go and its children up to date with their active state: Awake, OnEnable, OnDisable.</summary>
        internal static void Refresh(GameObject go)
        {
            bool want = !go.dying && !go.destroyed && go.activeInHierarchy;
            if (want != go.live)
            {
                go.live = want;
                Component[] comps = go.components.ToArray();
                if (want)
                    foreach (Component c in comps)
                        if (c is Behaviour b && !b.awoken && go.live && !b.dying)
                        {
                            b.awoken = true;
                            if (b is MonoBehaviour mb) Send(mb, "Awake");
                        }
                foreach (Component c in comps) if (c is Behaviour b) RefreshBehaviour(b);
                if (!want)
                    foreach (Coroutine co in coroutines)
                        if (ReferenceEquals(co.owner.gameObject, go)) co.stopped = true;
            }
            foreach (Transform child in go.transform.children.ToArray()) Refresh(child.gameObject);
        }

        internal static void RefreshBehaviour(Behaviour b)
        {
            bool want = b.awoken && b.enabled && !b.dying && !b.destroyed && b.gameObject.live;
            if (want == b.on) return;
            b.on = want;
            if (b is MonoBehaviour mb) Send(mb, want ? "OnEnable" : "OnDisable");
        }

        // ---- destroy and scenes ----

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (!(obj is null)) destroys.Add((obj, Time.clock + t));
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                SetDying(go);
                Refresh(go);
                go.transform.m_parent?.children.Remove(go.transform);
                go.transform.m_parent = null;
                SetDestroyed(go);
            }
            else if (obj is Component c && !(c is Transform))
            {
                if (c is Behaviour b) { b.dying = true; RefreshBehaviour(b); }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else if (!(obj is Component)) obj.destroyed = true;
        }

        static void SetDying(GameObject go)
        {
            go.dying = true;
            foreach (Transform child in go.transform.children) SetDying(child.gameObject);
        }

        static void SetDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform child in go.transform.children) SetDestroyed(child.gameObject);
        }

        static void Purge()
        {
            objects.RemoveAll(o => o.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
            invokes.RemoveAll(i => !i.owner.Alive);
            coroutines.RemoveAll(c => c.stopped || !c.owner.Alive);
        }

        internal static void RequestLoad(int buildIndex, AsyncOperation op)
        {
            pendingScene = buildIndex;
            if (op != null) loadOps.Add(op);
        }

        static void LoadPendingScene()
        {
            int index = pendingScene;
            pendingScene = -1;
            if (!builders.TryGetValue(index, out Action build))
            {
                Debug.LogError("Scene with build index " + index + " couldn't be loaded because it has not been registered");
                return;
            }
            foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects()) DestroyNow(root);
            Purge();
            sceneIndex = index;
            build();
            foreach (AsyncOperation op in loadOps) op.isDone = true;
            loadOps.Clear();
        }

        // ---- coroutines and invokes ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (!owner.gameObject.live)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, routine = routine, name = name };
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            foreach (Coroutine co in coroutines)
                if (ReferenceEquals(co.owner, owner) && co.name == name) co.stopped = true;
        }

        static void Step(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Debug.LogError(e); more = false; }
            if (!more) { co.stopped = true; return; }
            object y = co.routine.Current;
            co.frame = frameCount;
            co.endOfFrame = y is WaitForEndOfFrame;
            co.resumeAt = Time.clock + (y is WaitForSeconds w ? w.seconds : 0);
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.stopped || !co.owner.Alive || !co.owner.gameObject.live) { co.stopped = true; continue; }
                if (endOfFrame ? co.endOfFrame : !co.endOfFrame && frameCount > co.frame && Time.clock + Epsilon >= co.resumeAt)
                    Step(co);
            }
            coroutines.RemoveAll(c => c.stopped);
        }

        internal static void AddInvoke(MonoBehaviour owner, string name, float time)
        {
            if (FindMethod(owner.GetType(), name) == null)
                Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + name + " couldn't be called.");
            else
                invokes.Add(new Invocation { owner = owner, name = name, at = Time.clock + time });
        }

        internal static void CancelInvokes(MonoBehaviour owner, string name) =>
            invokes.RemoveAll(i => ReferenceEquals(i.owner, owner) && i.name == name);
    }

    public static class Time
    {
        internal static double clock;
        public static float time => (float)clock;
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => EngineHost.keysDown.Contains(key);
    }

    /// <summary>
    /// Only Escape is defined in this stub, unlike Unity's KeyCode, which lists every key. Escape
    /// has the same value, 27, as in Unity.
    /// </summary>
    public enum KeyCode { Escape = 27 }
}
