// Stand-in for the Unity engine: UnityEngine.Object (name, a destroyed object equals null, Destroy,
// Instantiate with reference remapping, FindObjectsOfType) and the SerializeField attribute.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Instantiate remaps only Object references, UnityEvents, one-dimensional arrays and
    /// List&lt;T&gt; values. Any other reference held in a copied field, such as an instance of a
    /// [Serializable] class, stays shared between the original and the copy, whereas Unity gives
    /// the copy its own deep copy.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public class Object
    {
        [NonSerialized] string m_name = "";
        [NonSerialized] internal bool destroyed;

        public string name
        {
            get => this is Component c ? c.gameObject.m_name : m_name;
            set { if (this is Component c) c.gameObject.m_name = value; else m_name = value; }
        }

        internal virtual bool Alive => !destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || !a.Alive, bNull = b is null || !b.Alive;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o is null) && o.Alive;
        public override bool Equals(object other) => other is Object o ? this == o : other is null && !Alive;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Destroys obj at the end of the frame, or t seconds (scaled time) later.</summary>
        public static void Destroy(Object obj, float t = 0f) => EngineHost.ScheduleDestroy(obj, t);

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null);

        /// <summary>Clones a GameObject (or a component's GameObject) with its whole hierarchy under parent.</summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (parent is object && parent.destroyed)
                throw new MissingReferenceException("The object of type 'Transform' has been destroyed but you are still trying to access it.");
            // An asset such as a Material is copied shallowly here, fields marked NonSerialized
            // included. Its reference fields, such as a Material's offset table, stay shared with
            // the original, so a change through one shows in the other, whereas Unity's copy is
            // independent.
            if (source is null) return (T)original.MemberwiseClone();
            var map = new Dictionary<Object, Object>();
            var pairs = new List<Component>();
            GameObject root = CloneTree(source, parent, map, pairs);
            root.name = source.name + "(Clone)";
            foreach (Component c in pairs) CopyFields(c, map[c], map);
            EngineHost.Refresh(root);
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<Component> pairs)
        {
            var go = new GameObject(src.name, src.activeSelf, parent);
            map[src] = go;
            map[src.transform] = go.transform;
            pairs.Add(src.transform);
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(copy);
                map[c] = copy;
                pairs.Add(c);
            }
            foreach (Transform child in src.transform.children) CloneTree(child.gameObject, go.transform, map, pairs);
            return go;
        }

        // Public and [SerializeField] fields of scripts, all serialized fields of engine types.
        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || t.Assembly == typeof(Object).Assembly || f.IsDefined(typeof(SerializeField))))
                        f.SetValue(to, Remap(f.GetValue(from), map));
        }

        internal static object Remap(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case Object o:
                    return map.TryGetValue(o, out Object clone) ? clone : o;
                case Events.UnityEventBase e:
                    return e.Clone(map);
                case Array a when a.Rank == 1:
                    var arr = (Array)a.Clone();
                    if (!a.GetType().GetElementType().IsValueType)
                        for (int i = 0; i < arr.Length; i++) arr.SetValue(Remap(arr.GetValue(i), map), i);
                    return arr;
                case IList l when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var list = (IList)Activator.CreateInstance(v.GetType());
                    foreach (object item in l) list.Add(Remap(item, map));
                    return list;
                default:
                    return v;
            }
        }

        /// <summary>Components (or GameObjects) of type T on objects active in the hierarchy.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (GameObject go in EngineHost.objects)
            {
                if (!go.live) continue;
                if (go is T g) found.Add(g);
                foreach (Component c in go.components) if (c is T t) found.Add(t);
            }
            return found.ToArray();
        }
    }
}
