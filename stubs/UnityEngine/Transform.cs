// Stand-in for UnityEngine.Transform (Unity engine): parent and children, Find by path, local and world position, rotation and scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get { return m_Parent; } set { SetParent(value, true); } }
        public int childCount { get { return m_Children.Count; } }
        public Transform root { get { Transform t = this; while (t.m_Parent != null) t = t.m_Parent; return t; } }

        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 position
        {
            get { return m_Parent == null ? localPosition : m_Parent.TransformPoint(localPosition); }
            set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return m_Parent == null ? localRotation : m_Parent.rotation * localRotation; }
            set { localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 lossyScale { get { return m_Parent == null ? localScale : Vector3.Scale(m_Parent.lossyScale, localScale); } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 r = localRotation * Vector3.Scale(localScale, p) + localPosition;
            return m_Parent == null ? r : m_Parent.TransformPoint(r);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 l = (m_Parent == null ? p : m_Parent.InverseTransformPoint(p)) - localPosition;
            l = Quaternion.Inverse(localRotation) * l;
            return new Vector3(Div(l.x, localScale.x), Div(l.y, localScale.y), Div(l.z, localScale.z));
        }
        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        // Rotates by Euler angles (degrees), around the object's own axes or the world's.
        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) localRotation = localRotation * q;
            else rotation = q * rotation;
        }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == m_Parent) return;
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            AttachTo(p);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = m_Parent == null ? Vector3.one : m_Parent.lossyScale;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            if (!gameObject.m_Destroyed) gameObject.RefreshLifecycle();
        }

        // Relinks without moving or running messages.
        internal void AttachTo(Transform p)
        {
            if (m_Parent != null) m_Parent.m_Children.Remove(this);
            else GameObject.s_Roots.Remove(gameObject);
            m_Parent = p;
            if (p != null) p.m_Children.Add(this);
            else if (!gameObject.m_Destroyed && !gameObject.m_IsAsset) GameObject.s_Roots.Add(gameObject);
        }

        /// <summary>
        /// On a blank placeholder object, a missing index is filled by creating children named
        /// Child0, Child1 and so on, where Unity throws for an index out of range. For example,
        /// GetChild(2) on a blank with no children creates three children and returns Child2.
        /// </summary>
        public Transform GetChild(int index)
        {
            while (index >= m_Children.Count && index >= 0 && gameObject.IsBlank) new GameObject("Child" + m_Children.Count).transform.SetParent(this, false);
            if (index < 0 || index >= m_Children.Count) throw new UnityException("Transform child out of bounds");
            return m_Children[index];
        }

        // Path "a/b/c" through the children (inactive ones included, as in Unity).
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform c in t.m_Children) if (c.gameObject.name == part) { next = c; break; }
                // When this transform's own GameObject is a blank placeholder, a missing part is
                // created as a new child and the search goes on; Unity returns null instead. For
                // example, Find("a/b") on a blank with no children makes a, then b under a, and
                // returns b.
                if (next == null && gameObject.IsBlank)
                {
                    next = new GameObject(part).transform;
                    next.SetParent(t, false);
                }
                if (next == null) return null;
                t = next;
            }
            return t;
        }
        public Transform FindChild(string path) { return Find(path); }

        public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.m_Parent) if (t == p) return true; return false; }
        public int GetSiblingIndex() { return m_Parent == null ? 0 : m_Parent.m_Children.IndexOf(this); }
        public void SetSiblingIndex(int index)
        {
            if (m_Parent == null) return;
            List<Transform> l = m_Parent.m_Children;
            l.Remove(this);
            l.Insert(Mathf.Clamp(index, 0, l.Count), this);
        }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
        public void DetachChildren() { foreach (Transform c in m_Children.ToArray()) c.SetParent(null, true); }

        public IEnumerator GetEnumerator() { return m_Children.ToArray().GetEnumerator(); }

        internal T ComponentInChildren<T>(bool includeInactive)
        {
            if (!includeInactive && !gameObject.activeInHierarchy && !gameObject.m_IsAsset) return default(T);
            T own = gameObject.GetComponent<T>();
            if (own != null) return own;
            foreach (Transform c in m_Children)
            {
                if (!includeInactive && !c.gameObject.m_ActiveSelf) continue;
                T r = c.ComponentInChildren<T>(includeInactive);
                if (r != null) return r;
            }
            return default(T);
        }

        internal T[] ComponentsInChildren<T>(bool includeInactive)
        {
            var l = new List<T>();
            Collect(l, includeInactive);
            return l.ToArray();
        }

        internal void CollectComponents<T>(List<T> into, bool includeInactive) { Collect(into, includeInactive); }

        void Collect<T>(List<T> into, bool includeInactive)
        {
            if (!includeInactive && !gameObject.m_ActiveSelf) return;
            foreach (Component c in gameObject.m_Components.ToArray()) if (c is T t && !c.m_Destroyed) into.Add(t);
            foreach (Transform ch in m_Children.ToArray()) ch.Collect(into, includeInactive);
        }

        internal T ComponentInParent<T>()
        {
            for (Transform t = this; t != null; t = t.m_Parent)
            {
                T r = t.gameObject.GetComponent<T>();
                if (r != null) return r;
            }
            return default(T);
        }
    }

    public enum Space { World = 0, Self = 1 }
}
