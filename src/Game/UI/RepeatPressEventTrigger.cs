/*
 * A press on the object arms a fire time RepeatDelay ahead, and Update raises onPress whenever
 * that time has passed, then pushes it RepeatInterval further. Releasing or disabling the object
 * clears the pressed flag and stops the repeats.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>Fires onPress every RepeatInterval while its object stays pressed past RepeatDelay; a short tap is left to the object's click.</summary>
public class RepeatPressEventTrigger : ComponentBase
{
    public class PressEvent
    {
        private readonly List<System.Action> m_Listeners = new List<System.Action>();

        public void AddListener(System.Action listener)
        {
            m_Listeners.Add(listener);
        }

        public void RemoveListener(System.Action listener)
        {
            m_Listeners.Remove(listener);
        }

        public void Invoke()
        {
            // Listeners are called from a copy, so one that adds or removes listeners during
            // Invoke does not alter the list being walked.
            List<System.Action> listeners = new List<System.Action>(m_Listeners);
            for (int i = 0; i < listeners.Count; i++)
            {
                listeners[i]();
            }
        }
    }

    public const float RepeatDelay = 0.5f;
    public const float RepeatInterval = 0.1f;

    public readonly PressEvent onPress = new PressEvent();

    private bool m_IsPressed;
    private float m_NextFireTime;

    public override void Awake()
    {
        UIEventListener.Get(gameObject).onPress = OnPress;
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    private void OnPress(GameObject go, bool bPressed)
    {
        m_IsPressed = bPressed;
        if (bPressed)
        {
            // Pressed at 2.0s: the first fire is at 2.5s, then at 2.6s, 2.7s and so on.
            m_NextFireTime = Time.time + RepeatDelay;
        }
    }

    public override void Update()
    {
        if (!m_IsPressed || Time.time < m_NextFireTime)
        {
            return;
        }
        // The next time is counted from this frame, not from the last fire time, so a slow frame
        // delays the later fires instead of bunching them.
        m_NextFireTime = Time.time + RepeatInterval;
        onPress.Invoke();
    }

    public override void OnDisable()
    {
        // Clearing the flag here keeps a press whose release came while disabled from firing again
        // once re-enabled.
        m_IsPressed = false;
    }
}
