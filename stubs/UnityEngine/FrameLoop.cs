// Stand-in for the Unity player's frame loop (Unity engine): advances Time, runs Start/Update/LateUpdate of active behaviours, advances coroutines and runs due destroys. The console player and the tests drive it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class FrameLoop
    {
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();

        // Simulated length of one frame, in seconds (before Time.timeScale).
        public static float FrameSeconds = 1f / 30f;

        internal static void Register(MonoBehaviour b) { s_Behaviours.Add(b); }
        // from the end by reference: the newest behaviours go first, and a whole destroyed hierarchy stays quick
        internal static void Unregister(MonoBehaviour b)
        {
            for (int i = s_Behaviours.Count - 1; i >= 0; i--)
                if (ReferenceEquals(s_Behaviours[i], b)) { s_Behaviours.RemoveAt(i); return; }
        }

        public static void RunFrame()
        {
            Time.Advance(FrameSeconds);
            MonoBehaviour[] all = s_Behaviours.ToArray();
            foreach (MonoBehaviour b in all)
                if (!b.m_Started && b.m_Live && b.isActiveAndEnabled) b.RunStart();
            foreach (MonoBehaviour b in all)
                if (b.m_Started && b.isActiveAndEnabled) b.CallMessage("Update");
            Coroutine.Advance(false);
            foreach (MonoBehaviour b in all)
                if (b.m_Started && b.isActiveAndEnabled) b.CallMessage("LateUpdate");
            Coroutine.Advance(true);
            Object.FlushDestroys();
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++) RunFrame();
        }

        // Runs frames until the condition holds (checked before each frame); false if it still does not after maxFrames.
        public static bool RunUntil(Func<bool> condition, int maxFrames = 1000)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition()) return true;
                RunFrame();
            }
            return condition();
        }

        // Runs frames covering the given span of game time.
        public static void RunSeconds(float seconds)
        {
            float end = Time.time + seconds;
            while (Time.time < end) RunFrame();
        }

        // Drops every object, coroutine and pending destroy and sets the clock back to zero (for a fresh start in the same process).
        public static void Reset()
        {
            Coroutine.StopAll();
            foreach (GameObject g in GameObject.s_Roots.ToArray()) Object.DestroyImmediate(g);
            Object.ClearPending();
            s_Behaviours.Clear();
            GameObject.s_Roots.Clear();
            Time.Reset();
        }
    }
}
