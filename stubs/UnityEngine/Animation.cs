// Stand-in for UnityEngine.Animation and Animator (Unity engine): no clips are sampled; playing state and parameters are kept.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        public string clip { get; set; }
        public bool isPlaying { get; private set; }

        public bool Play() { return Play(clip); }
        public bool Play(string animation)
        {
            // Any non-empty name plays here, and isPlaying stays true until Stop. Unity returns
            // false for a clip the component lacks.
            if (string.IsNullOrEmpty(animation)) return false;
            clip = animation;
            isPlaying = true;
            return true;
        }
        public void Stop() { isPlaying = false; }
        public bool IsPlaying(string name) { return isPlaying && clip == name; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> m_Params = new Dictionary<string, object>();

        public float speed { get; set; } = 1f;
        public string currentState { get; private set; }

        public void Play(string stateName) { currentState = stateName; }
        public void SetTrigger(string name) { m_Params[name] = true; }
        public void SetBool(string name, bool value) { m_Params[name] = value; }
        public bool GetBool(string name) { return m_Params.TryGetValue(name, out object v) && v is bool b && b; }
        public void SetInteger(string name, int value) { m_Params[name] = value; }
        public void SetFloat(string name, float value) { m_Params[name] = value; }
    }
}
