// Stand-in for UnityEngine.Coroutine (Unity engine): a running IEnumerator with its nested routines; the frame loop advances it by what it yields.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        static readonly List<Coroutine> s_Running = new List<Coroutine>();

        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal string m_MethodName;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        object m_Wait;
        int m_YieldFrame;
        float m_ResumeAt;
        bool m_Done;

        Coroutine() { }

        internal bool isDone => m_Done;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { m_Owner = owner, m_Routine = routine };
            c.m_Stack.Push(routine);
            s_Running.Add(c);
            c.Step();   // Unity runs a new coroutine up to its first yield at once
            return c;
        }

        internal void Stop()
        {
            m_Done = true;
            s_Running.Remove(this);
        }

        internal static void StopWhere(Predicate<Coroutine> match)
        {
            foreach (Coroutine c in s_Running.ToArray()) if (match(c)) c.Stop();
        }

        internal static void StopAll() { foreach (Coroutine c in s_Running.ToArray()) c.Stop(); }

        // endOfFrame: the pass after LateUpdate that resumes WaitForEndOfFrame; otherwise the pass after Update.
        internal static void Advance(bool endOfFrame)
        {
            foreach (Coroutine c in s_Running.ToArray())
                if (!c.m_Done && c.Ready(endOfFrame)) c.Step();
        }

        bool Ready(bool endOfFrame)
        {
            object w = m_Wait;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (Time.frameCount <= m_YieldFrame) return false;
            switch (w)
            {
                case null: return true;
                case WaitForSeconds s: return Time.time >= m_ResumeAt;
                case Coroutine co: return co.m_Done;
                case CustomYieldInstruction cy: return !cy.keepWaiting;
                case AsyncOperation op: return op.isDone;
                default: return true;
            }
        }

        void Step()
        {
            while (!m_Done)
            {
                IEnumerator top = m_Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (m_Done) return;
                if (!more)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0) { Stop(); return; }
                    continue;
                }
                object cur = top.Current;
                if (cur is IEnumerator nested && !(cur is CustomYieldInstruction))
                {
                    m_Stack.Push(nested);
                    continue;
                }
                m_Wait = cur;
                m_YieldFrame = Time.frameCount;
                if (cur is WaitForSeconds ws) m_ResumeAt = Time.time + ws.m_Seconds;
                return;
            }
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }
}
