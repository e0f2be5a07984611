// Stand-in for Unity: Transform and RectTransform, a parent/child tree with local and world position, rotation and scale.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        [NonSerialized] internal Transform m_Parent;
        [NonSerialized] internal List<Transform> m_Children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get { return m_Parent; } set { SetParent(value); } }
        public int childCount { get { return m_Children.Count; } }
        public Transform GetChild(int index) { return m_Children[index]; }

        internal Transform root { get { return m_Parent == null ? this : m_Parent.root; } }
        internal List<Transform> Siblings { get { return m_Parent != null ? m_Parent.m_Children : gameObject.live ? Engine.roots : null; } }

        /// <summary>
        /// Setting and reading go through the parent's lossyScale axis by axis and then its
        /// rotation, while Unity composes full transform matrices, so the two can differ where a
        /// non-uniform scale sits under a rotated ancestor.
        /// </summary>
        public Vector3 position
        {
            get { return m_Parent == null ? localPosition : m_Parent.position + m_Parent.rotation * Mul(m_Parent.lossyScale, localPosition); }
            set { localPosition = m_Parent == null ? value : Div(Inverse(m_Parent.rotation) * (value - m_Parent.position), m_Parent.lossyScale); }
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? localRotation : Mul(m_Parent.rotation, localRotation); }
            set { localRotation = m_Parent == null ? value : Mul(Inverse(m_Parent.rotation), value); }
        }

        /// <summary>
        /// Unity derives lossyScale from the world matrix; this stub multiplies the local scales
        /// axis by axis and ignores every rotation, so it differs from Unity when rotated objects
        /// carry non-uniform scale.
        /// </summary>
        internal Vector3 lossyScale { get { return m_Parent == null ? localScale : Mul(m_Parent.lossyScale, localScale); } }

        public void SetParent(Transform p) { SetParent(p, true); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            string scene = root.gameObject.scene;
            Siblings?.Remove(this);
            m_Parent = p;
            if (p != null)
                p.m_Children.Add(this);
            else if (gameObject.live)
            {
                Engine.roots.Add(this);
                gameObject.scene = scene;
            }
            if (worldPositionStays)
            {
                localScale = p == null ? scale : Div(scale, p.lossyScale);
                rotation = rot;
                position = pos;
            }
            Engine.Wake(gameObject);
        }

        public int GetSiblingIndex() { return Siblings.IndexOf(this); }

        public void SetSiblingIndex(int index)
        {
            List<Transform> siblings = Siblings;
            siblings.Remove(this);
            siblings.Insert(Math.Max(0, Math.Min(index, siblings.Count)), this);
        }

        private static Vector3 Mul(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }

        private static Vector3 Div(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
        }

        private static Quaternion Inverse(Quaternion q) { return new Quaternion { x = -q.x, y = -q.y, z = -q.z, w = q.w }; }

        private static Quaternion Mul(Quaternion a, Quaternion b)
        {
            return new Quaternion
            {
                x = a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                y = a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                z = a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                w = a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z,
            };
        }
    }

    // anchoredPosition is taken as the local position; the rect's size is sizeDelta plus the anchors' share of the parent's size.
    public class RectTransform : Transform
    {
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);

        public Vector3 anchoredPosition3D { get { return localPosition; } set { localPosition = value; } }

        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Rect rect
        {
            get
            {
                Vector2 size = this.size;
                return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
            }
        }

        private Vector2 size
        {
            get
            {
                Vector2 p = m_Parent is RectTransform r ? r.size : Vector2.zero;
                return new Vector2(sizeDelta.x + (anchorMax.x - anchorMin.x) * p.x, sizeDelta.y + (anchorMax.y - anchorMin.y) * p.y);
            }
        }
    }
}
