// Stand-in for UnityEngine.GameObject (Unity engine): name, active state, layer, components, Find among the scene's objects; SetActive runs OnEnable/OnDisable.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> s_Roots = new List<GameObject>();

        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_IsAsset;   // a loaded prefab: never active in the scene, only cloned
        internal bool m_IsBlank;   // a placeholder for art that no file provides (Resources)

        // Part of a placeholder: the blank answers each child path and engine or NGUI widget asked of it with a blank one.
        internal bool IsBlank
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.m_Parent) if (t.gameObject.m_IsBlank) return true;
                return false;
            }
        }
        readonly Transform m_Transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            s_Roots.Add(this);
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any int is stored here. Unity accepts only layers 0 to 31.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is stored here. Unity throws when the tag is not defined in the project's tag
        /// list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed) return false;
                Transform t = m_Transform;
                for (; ; t = t.m_Parent)
                {
                    if (!t.gameObject.m_ActiveSelf) return false;
                    if (t.m_Parent == null) return !t.gameObject.m_IsAsset;
                }
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            RefreshLifecycle();
        }

        public bool CompareTag(string t) { return tag == t; }

        // Brings every behaviour of this hierarchy in line with its state: Awake once active, OnEnable/OnDisable on changes.
        internal void RefreshLifecycle()
        {
            var list = new List<MonoBehaviour>();
            m_Transform.CollectComponents(list, true);
            foreach (MonoBehaviour b in list) b.RefreshState();
        }

        internal void MakeAsset()
        {
            m_IsAsset = true;
            s_Roots.Remove(this);
            RefreshLifecycle();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            Component c = CreateComponent(componentType);
            if (c is MonoBehaviour b) b.RefreshState();
            return c;
        }

        internal Component CreateComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (c is MonoBehaviour b) FrameLoop.Register(b);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_Components) if (c is T t && !c.m_Destroyed) return t;
            return (T)(object)BlankWidget(typeof(T));
        }
        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) return c;
            return BlankWidget(type);
        }

        // On a placeholder, an engine or NGUI widget that is not there is added blank.
        Component BlankWidget(Type type)
        {
            // Unity's GetComponent never adds a component. Here, on a placeholder, a missing
            // engine or NGUI type is created and then returned.
            if (!IsBlank || type.IsAbstract || type.Assembly != typeof(GameObject).Assembly || !typeof(Component).IsAssignableFrom(type)) return null;
            return AddComponent(type);
        }
        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components) if (c.GetType().Name == type && !c.m_Destroyed) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            var r = new List<T>();
            foreach (Component c in m_Components) if (c is T t && !c.m_Destroyed) r.Add(t);
            return r.ToArray();
        }
        public T GetComponentInChildren<T>() { return m_Transform.ComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_Transform.ComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_Transform.ComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_Transform.ComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return m_Transform.ComponentInParent<T>(); }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            // Behaviours on an inactive object still receive the message here. Unity sends no
            // message to inactive objects.
            foreach (Component c in m_Components.ToArray())
                if (c is MonoBehaviour b && !b.m_Destroyed && b.InvokeMessage(methodName, value)) received = true;
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // Unity: finds an active object by name, or by path "root/child/...".
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            foreach (GameObject root in s_Roots.ToArray())
            {
                if (!root.activeInHierarchy) continue;
                if (slash < 0)
                {
                    GameObject hit = FindActive(root.transform, path);
                    if (hit != null) return hit;
                }
                else if (root.name == path.Substring(0, slash))
                {
                    Transform t = root.transform.Find(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
            }
            return null;
        }

        static GameObject FindActive(Transform t, string name)
        {
            if (!t.gameObject.m_ActiveSelf) return null;
            if (t.gameObject.name == name) return t.gameObject;
            foreach (Transform c in t.m_Children)
            {
                GameObject g = FindActive(c, name);
                if (g != null) return g;
            }
            return null;
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            var list = new List<MonoBehaviour>();
            m_Transform.CollectComponents(list, true);
            foreach (MonoBehaviour b in list) b.OnDestroyed();
            DestroyTree(m_Transform);
            m_Transform.AttachTo(null);
            s_Roots.Remove(this);
        }

        static void DestroyTree(Transform t)
        {
            foreach (Transform c in t.m_Children) DestroyTree(c);
            foreach (Component c in t.gameObject.m_Components) c.m_Destroyed = true;
            t.gameObject.m_Destroyed = true;
        }
    }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
}
