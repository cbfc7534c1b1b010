// Stand-in for the Unity engine: transforms that keep local values under their parent.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPosition;
        internal Quaternion localRotation = Quaternion.identity;
        Transform m_Parent;

        internal Transform()
        {
        }

        public Vector3 position
        {
            // There is no scale here: position combines only the parent's rotation and position,
            // whereas Unity also applies the parent's scale.
            get => m_Parent is null ? localPosition : m_Parent.rotation * localPosition + m_Parent.position;
            set => localPosition = m_Parent is null ? value : m_Parent.rotation.Inverse() * (value - m_Parent.position);
        }

        public Quaternion rotation
        {
            get => m_Parent is null ? localRotation : m_Parent.rotation * localRotation;
            set => localRotation = m_Parent is null ? value : m_Parent.rotation.Inverse() * value;
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        public Vector3 forward => rotation * new Vector3(0f, 0f, 1f);
        public Vector3 right => rotation * new Vector3(1f, 0f, 0f);
        public Vector3 up => rotation * new Vector3(0f, 1f, 0f);

        public Transform parent
        {
            get => m_Parent;
            set => SetParent(value, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays = true)
        {
            Vector3 p = position;
            Quaternion r = rotation;
            m_Parent?.children.Remove(this);
            m_Parent = parent;
            parent?.children.Add(this);
            if (worldPositionStays)
            {
                position = p;
                rotation = r;
            }
        }
    }

    public class RectTransform : Transform
    {
        internal RectTransform()
        {
        }
    }
}
