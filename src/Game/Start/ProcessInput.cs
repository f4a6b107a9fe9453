using UnityEngine;

/// <summary>
/// The touch on the scene (outside the UI): the finger held and how far it dragged this frame, for the camera.
/// </summary>
public class ProcessInput
{
    public bool IsTouching { get; private set; }
    public Vector2 DragDelta { get; private set; }

    private int m_FingerId = -1;
    private Vector2 m_LastPos;

    public void Update()
    {
        DragDelta = Vector2.zero;
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (!IsTouching && touch.phase == TouchPhase.Began)
            {
                IsTouching = true;
                m_FingerId = touch.fingerId;
                m_LastPos = touch.position;
            }
            else if (IsTouching && touch.fingerId == m_FingerId)
            {
                if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                {
                    ReleaseTouch();
                }
                else
                {
                    DragDelta = touch.position - m_LastPos;
                    m_LastPos = touch.position;
                }
            }
        }
    }

    // lets the held finger go (a window opened over the scene)
    public void ReleaseTouch()
    {
        IsTouching = false;
        m_FingerId = -1;
        DragDelta = Vector2.zero;
    }
}
