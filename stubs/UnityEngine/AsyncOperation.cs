// Stand-in for UnityEngine.AsyncOperation (Unity engine): something a coroutine waits on until isDone.
using System;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        volatile bool m_Done;

        public bool isDone { get { return m_Done; } }
        public float progress { get { return m_Done ? 1f : 0f; } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;

        internal void MarkDone() { m_Done = true; }
    }
}
