// Stand-in for the Unity engine: Transform and RectTransform (hierarchy; position = parent position +
// localPosition, no rotation or scale maths; rotation kept as Euler angles).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// rotation and Rotate work on this transform's own angles and ignore the parent's, so rotation
    /// gives what Unity calls the local Euler angles. SetParent keeps only the world position,
    /// whereas Unity also keeps world rotation and scale.
    /// </summary>
    public class Transform : Component
    {
        [NonSerialized] internal Transform m_parent;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        [SerializeField] Vector3 m_LocalPosition;
        [SerializeField] Vector3 m_LocalScale = new Vector3(1, 1, 1);
        [SerializeField] Vector3 m_Euler;

        public Transform parent { get => m_parent; set => SetParent(value); }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform parent, bool worldPositionStays = true)
        {
            if (ReferenceEquals(parent, m_parent)) return;
            Vector3 world = position;
            m_parent?.children.Remove(this);
            m_parent = parent;
            parent?.children.Add(this);
            if (worldPositionStays) position = world;
            EngineHost.Refresh(gameObject);
        }

        public Vector3 localPosition { get => m_LocalPosition; set => m_LocalPosition = value; }
        public Vector3 position
        {
            get => m_parent is null ? m_LocalPosition : m_parent.position + m_LocalPosition;
            set => m_LocalPosition = m_parent is null ? value : value - m_parent.position;
        }
        public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }
        public Quaternion rotation { get => Quaternion.Euler(m_Euler.x, m_Euler.y, m_Euler.z); set => m_Euler = value.eulerAngles; }

        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            rotation = Quaternion.Euler(m_Euler.x + xAngle, m_Euler.y + yAngle, m_Euler.z + zAngle);

        public void Rotate(Vector3 axis, float angle) => Rotate(axis.x * angle, axis.y * angle, axis.z * angle);

        public void Translate(Vector3 translation) => m_LocalPosition = m_LocalPosition + translation;
    }

    /// <summary>Every GameObject's transform is a RectTransform, so UI lookups find it.</summary>
    public class RectTransform : Transform { }
}
