using UnityEngine;

/// <summary>
/// The move joystick of the HUD: drags go to the host's handlers (set by the start); opening a window releases it.
/// </summary>
public class JoyStickLogic : ComponentBase
{
    public static System.Action<Vector2> _DragInSky;
    public static System.Action<Vector2> _DragOnLand;
    public static System.Action _DragStopNextSkill;

    private static JoyStickLogic m_Instance;

    private bool m_IsDragging;
    private bool m_IsInSky;

    public static JoyStickLogic Instance()
    {
        return m_Instance;
    }

    public override void Awake()
    {
        m_Instance = this;
    }

    public override void OnDestroy()
    {
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }

    public void OnDrag(Vector2 direction, bool bInSky)
    {
        m_IsDragging = true;
        m_IsInSky = bInSky;
        System.Action<Vector2> drag = bInSky ? _DragInSky : _DragOnLand;
        if (drag != null)
        {
            drag(direction);
        }
    }

    // Lets go of the stick: the drag stops where it is.
    public void ReleaseJoyStick()
    {
        if (!m_IsDragging)
        {
            return;
        }
        m_IsDragging = false;
        System.Action<Vector2> drag = m_IsInSky ? _DragInSky : _DragOnLand;
        if (drag != null)
        {
            drag(Vector2.zero);
        }
        if (_DragStopNextSkill != null)
        {
            _DragStopNextSkill();
        }
    }
}
