// Stand-in for the Unity engine: UnityEngine.GameObject (components, activation, Find).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        readonly Transform m_transform = new RectTransform();
        bool m_active = true;
        // live: Awake/OnEnable have been delivered for the current active state; dying: being destroyed.
        internal bool live, dying;

        public GameObject(string name = "New Game Object", params Type[] components)
        {
            this.name = name;
            Attach(m_transform);
            EngineHost.objects.Add(this);
            EngineHost.Refresh(this);
            foreach (Type t in components) AddComponent(t);
        }

        // For Instantiate: no messages until the copy is complete.
        internal GameObject(string name, bool active, Transform parent)
        {
            this.name = name;
            m_active = active;
            Attach(m_transform);
            EngineHost.objects.Add(this);
            if (parent != null) { m_transform.m_parent = parent; parent.children.Add(m_transform); }
        }

        public Transform transform => m_transform;
        public GameObject gameObject => this;
        public bool activeSelf => m_active;
        public bool activeInHierarchy => m_active && (m_transform.m_parent is null || m_transform.m_parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (m_active == value) return;
            m_active = value;
            EngineHost.Refresh(this);
        }

        internal void Attach(Component c)
        {
            c.m_gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb) EngineHost.behaviours.Add(mb);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Adds the component; Awake and OnEnable run at once when the object is active in the hierarchy.</summary>
        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            if (live && c is Behaviour b)
            {
                b.awoken = true;
                if (b is MonoBehaviour mb) EngineHost.Send(mb, "Awake");
                EngineHost.RefreshBehaviour(b);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t) return t;
            return default;
        }

        /// <summary>The first object active in the hierarchy with this name.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in EngineHost.objects) if (go.live && go.name == name) return go;
            return null;
        }
    }
}
