// Stand-in for UnityEngine.MonoBehaviour (Unity engine): Unity's message methods (Awake, Start, Update, LateUpdate, OnEnable, OnDisable, OnDestroy) found by reflection on the subclass, and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();

        internal bool m_Awoken, m_Live, m_Started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (m_Destroyed || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return Coroutine.Start(this, routine);
        }
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = FindMethod(GetType(), methodName, 0);
            return m == null ? null : StartCoroutine((IEnumerator)m.Invoke(this, null));
        }
        public void StopCoroutine(Coroutine routine) { routine?.Stop(); }
        public void StopCoroutine(IEnumerator routine) { Coroutine.StopWhere(c => c.m_Owner == this && c.m_Routine == routine); }
        public void StopCoroutine(string methodName) { Coroutine.StopWhere(c => c.m_Owner == this && c.m_MethodName == methodName); }
        public void StopAllCoroutines() { Coroutine.StopWhere(c => c.m_Owner == this); }

        // Awake once the object is active, then OnEnable/OnDisable as isActiveAndEnabled changes.
        internal void RefreshState()
        {
            if (m_Destroyed || m_GameObject == null) return;
            if (!m_Awoken && m_GameObject.activeInHierarchy)
            {
                m_Awoken = true;
                CallMessage("Awake");
            }
            bool live = isActiveAndEnabled && m_Awoken;
            if (live == m_Live) return;
            m_Live = live;
            if (!live && !m_GameObject.activeInHierarchy) Coroutine.StopWhere(c => c.m_Owner == this);
            CallMessage(live ? "OnEnable" : "OnDisable");
        }

        internal void OnDestroyed()
        {
            if (m_Destroyed) return;
            if (m_Live) { m_Live = false; CallMessage("OnDisable"); }
            if (m_Awoken) CallMessage("OnDestroy");
            Coroutine.StopWhere(c => c.m_Owner == this);
            FrameLoop.Unregister(this);
            m_Destroyed = true;
        }

        internal void RunStart()
        {
            m_Started = true;
            CallMessage("Start");
        }

        // Calls a parameterless message method; an IEnumerator one (like "IEnumerator Start()") runs as a coroutine. Exceptions are logged, as Unity does.
        internal bool CallMessage(string methodName)
        {
            MethodInfo m = FindMethod(GetType(), methodName, 0);
            if (m == null) return false;
            try
            {
                object r = m.Invoke(this, null);
                // Any message method that returns IEnumerator runs as a coroutine here, Awake
                // included. Unity refuses Awake and Update as coroutines and reports an error.
                if (r is IEnumerator e) StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
            return true;
        }

        // SendMessage: a method with that name taking no argument or one.
        internal bool InvokeMessage(string methodName, object value)
        {
            MethodInfo m = FindMethod(GetType(), methodName, 1) ?? FindMethod(GetType(), methodName, 0);
            if (m == null) return false;
            try { m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null); }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
            return true;
        }

        static MethodInfo FindMethod(Type type, string methodName, int argc)
        {
            var key = (type, methodName + "/" + argc);
            lock (s_Methods)
            {
                if (s_Methods.TryGetValue(key, out MethodInfo found)) return found;
                MethodInfo m = null;
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (MethodInfo c in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (c.Name == methodName && c.GetParameters().Length == argc && !c.IsGenericMethodDefinition) { m = c; break; }
                s_Methods[key] = m;
                return m;
            }
        }
    }
}
