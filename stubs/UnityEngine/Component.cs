// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour (coroutines, Invoke) and the
// yield instructions.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        [NonSerialized] internal GameObject m_gameObject;

        public GameObject gameObject => m_gameObject;
        public Transform transform => m_gameObject.transform;
        internal override bool Alive => !destroyed && !(m_gameObject is null) && !m_gameObject.destroyed;

        public T GetComponent<T>() => m_gameObject.GetComponent<T>();

        /// <summary>The component on this object, else on the nearest parent that has one.</summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; !(t is null); t = t.m_parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default;
        }
    }

    public class Behaviour : Component
    {
        [SerializeField] bool m_Enabled = true;
        // awoken: Awake ran; on: OnEnable delivered (active and enabled); dying: being destroyed.
        [NonSerialized] internal bool awoken, on, dying;

        public bool enabled
        {
            get => m_Enabled;
            set { if (m_Enabled == value) return; m_Enabled = value; EngineHost.RefreshBehaviour(this); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine, null);

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = EngineHost.FindMethod(GetType(), methodName);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return EngineHost.StartCoroutine(this, (IEnumerator)m.Invoke(this, null), methodName);
        }

        /// <summary>Stops every coroutine of this behaviour started by that method name.</summary>
        public void StopCoroutine(string methodName) => EngineHost.StopCoroutines(this, methodName);

        /// <summary>Calls the named method after time seconds of scaled time, even while inactive.</summary>
        public void Invoke(string methodName, float time) => EngineHost.AddInvoke(this, methodName, time);

        public void CancelInvoke(string methodName) => EngineHost.CancelInvokes(this, methodName);
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal string name;
        internal IEnumerator routine;
        internal bool stopped, endOfFrame;
        internal int frame;
        internal double resumeAt;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame { }
}
