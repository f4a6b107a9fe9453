// Stand-in for UnityEngine.Component (Unity engine): the part of a GameObject; reaches its object, transform and sibling components.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject?.transform; } }
        public override string name { get { return m_GameObject != null ? m_GameObject.name : base.name; } set { if (m_GameObject != null) m_GameObject.name = value; else base.name = value; } }
        public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
        public bool CompareTag(string t) { return m_GameObject.tag == t; }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public Component GetComponent(string type) { return m_GameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return transform.ComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return transform.ComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return transform.ComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return transform.ComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return transform.ComponentInParent<T>(); }

        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_GameObject.SendMessage(methodName, value, options); }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            // Destroying a Transform destroys its whole GameObject here. Unity refuses to destroy
            // a Transform component and logs an error instead.
            if (this is Transform) { m_GameObject.DestroyNow(); return; }
            if (this is MonoBehaviour b) b.OnDestroyed();
            m_Destroyed = true;
            m_GameObject.m_Components.Remove(this);
        }
    }
}
