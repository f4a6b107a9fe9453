// Stand-in for UnityEngine.Input (Unity engine): a headless player has no mouse, keys or touches; the state can be set for a test.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly List<Touch> s_Touches = new List<Touch>();
        static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();
        static readonly HashSet<int> s_ButtonsDown = new HashSet<int>();
        static readonly HashSet<int> s_ButtonsUp = new HashSet<int>();

        /// <summary>
        /// Settable here, unlike Unity, where mousePosition is read-only.
        /// </summary>
        public static Vector3 mousePosition { get; set; }
        public static IMECompositionMode imeCompositionMode { get; set; }
        public static int touchCount { get { return s_Touches.Count; } }
        public static Touch GetTouch(int index) { return s_Touches[index]; }
        /// <summary>
        /// This and the mouse button queries stay true every frame until reset by their setter or
        /// Clear, unlike Unity, where they hold only in the frame of the press or release.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) { return s_KeysDown.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return s_ButtonsDown.Contains(button); }
        public static bool GetMouseButtonUp(int button) { return s_ButtonsUp.Contains(button); }

        // Input seen during the following frames until cleared (for tests and the console player).
        public static void SetTouches(params Touch[] touches) { s_Touches.Clear(); s_Touches.AddRange(touches); }
        public static void SetKeyDown(KeyCode key, bool down) { if (down) s_KeysDown.Add(key); else s_KeysDown.Remove(key); }
        public static void SetMouseButton(int button, bool down, bool up)
        {
            if (down) s_ButtonsDown.Add(button); else s_ButtonsDown.Remove(button);
            if (up) s_ButtonsUp.Add(button); else s_ButtonsUp.Remove(button);
        }
        public static void Clear() { s_Touches.Clear(); s_KeysDown.Clear(); s_ButtonsDown.Clear(); s_ButtonsUp.Clear(); }
    }

    public enum IMECompositionMode { Auto = 0, On = 1, Off = 2 }
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }
}
