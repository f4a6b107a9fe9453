// Stand-in for UnityEngine.Object (Unity engine): names, Instantiate (clones a hierarchy with its components), Destroy at the end of the frame, Unity's "destroyed equals null".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int s_NextId;
        static readonly List<KeyValuePair<Object, float>> s_PendingDestroy = new List<KeyValuePair<Object, float>>();

        readonly int m_InstanceId = ++s_NextId;
        string m_Name = "";
        internal bool m_Destroyed;

        public virtual string name { get { return m_Name; } set { m_Name = value ?? ""; } }
        public int GetInstanceID() { return m_InstanceId; }
        public override string ToString() { return m_Destroyed ? "null" : name + " (" + GetType().Name + ")"; }

        // Unity: a destroyed object compares equal to null.
        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
        public override int GetHashCode() { return m_InstanceId; }

        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Clone(original, parent); }
        /// <summary>
        /// The worldPositionStays argument is ignored: the clone always keeps the original's local
        /// position, rotation and scale under the new parent, which Unity does only when the
        /// argument is false.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Clone(original, parent); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T t = (T)Clone(original, null);
            Transform tr = t is GameObject g ? g.transform : (t as Component)?.transform;
            if (tr != null) { tr.position = position; tr.rotation = rotation; }
            return t;
        }
        public static Object Instantiate(Object original) { return Clone(original, null); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            s_PendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }
        public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) obj.DestroyNow(); }
        /// <summary>
        /// Does nothing here, unlike Unity, where the object is kept when a new scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        // Runs the destroys that are due (the frame loop calls this at the end of each frame).
        internal static void FlushDestroys()
        {
            for (int i = 0; i < s_PendingDestroy.Count; i++)
            {
                var p = s_PendingDestroy[i];
                if (p.Value > Time.time) continue;
                s_PendingDestroy.RemoveAt(i--);
                if (!IsNull(p.Key)) p.Key.DestroyNow();
            }
        }

        internal static void ClearPending() { s_PendingDestroy.Clear(); }

        internal virtual void DestroyNow() { m_Destroyed = true; }

        protected static void ThrowIfNull(Object o, string what)
        {
            if (IsNull(o)) throw new ArgumentException("The Object you want to " + what + " is null.");
        }

        static Object Clone(Object original, Transform parent)
        {
            ThrowIfNull(original, "instantiate");
            if (original is GameObject go) return CloneHierarchy(go, parent);
            if (original is Component c)
            {
                GameObject copy = CloneHierarchy(c.gameObject, parent, out var map);
                return map[c];
            }
            Object o = (Object)original.MemberwiseClone();
            o.name = original.name + "(Clone)";
            return o;
        }

        static GameObject CloneHierarchy(GameObject src, Transform parent) { return CloneHierarchy(src, parent, out _); }

        static GameObject CloneHierarchy(GameObject src, Transform parent, out Dictionary<Object, Object> map)
        {
            map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneObjects(src, map, pairs);
            root.name = src.name + "(Clone)";
            foreach (var p in pairs) CopySerializedFields(p.Key, p.Value, map);
            root.transform.AttachTo(parent);
            root.RefreshLifecycle();
            return root;
        }

        static GameObject CloneObjects(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var go = new GameObject(src.name) { layer = src.layer, tag = src.tag };
            go.m_ActiveSelf = src.activeSelf;
            go.m_IsBlank = src.m_IsBlank;
            map[src] = go;
            Transform st = src.transform, dt = go.transform;
            map[st] = dt;
            dt.localPosition = st.localPosition; dt.localRotation = st.localRotation; dt.localScale = st.localScale;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component n = go.CreateComponent(c.GetType());
                map[c] = n;
                pairs.Add(new KeyValuePair<Component, Component>(c, n));
            }
            foreach (Transform child in st.m_Children)
            {
                if (child.m_Destroyed) continue;
                GameObject cc = CloneObjects(child.gameObject, map, pairs);
                cc.transform.m_Parent = dt;
                dt.m_Children.Add(cc.transform);
                GameObject.s_Roots.Remove(cc);
            }
            return go;
        }

        // Copies what Unity serializes: public fields and [SerializeField] fields; references into the cloned hierarchy are re-pointed.
        static void CopySerializedFields(object src, object dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!IsSerialized(f)) continue;
                    if (CopyValue(f.GetValue(src), map, out object v)) f.SetValue(dst, v);
                }
            }
        }

        static bool IsSerialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) return false;
            if (typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
        }

        static bool CopyValue(object v, Dictionary<Object, Object> map, out object result)
        {
            result = v;
            if (v == null || v is string || v.GetType().IsValueType) return true;
            if (v is Object uo) { if (map.TryGetValue(uo, out var m)) result = m; return true; }
            if (v is Delegate) return false;
            Type t = v.GetType();
            if (v is Array a)
            {
                Array na = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) if (CopyValue(a.GetValue(i), map, out var e)) na.SetValue(e, i);
                result = na;
                return true;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v) nl.Add(CopyValue(e, map, out var ce) ? ce : null);
                result = nl;
                return true;
            }
            if (t.IsDefined(typeof(SerializableAttribute), false) && t.GetConstructor(Type.EmptyTypes) != null)
            {
                object n = Activator.CreateInstance(t);
                CopySerializedFields(v, n, map);
                result = n;
                return true;
            }
            return false;
        }
    }
}
