using UnityEngine;

/// <summary>Runs the main player's missions on its own; a window the player opens pauses it until the player is idle again.</summary>
public class MissionRobot
{
    private const float ResumeIdleTime = 5f;

    private bool m_bStarted;
    private float m_IdleTime;
    private int m_LastUIId = -1;

    public bool IsRunning { get; set; }

    public bool IsPaused
    {
        get { return m_IdleTime < ResumeIdleTime; }
    }

    public int LastUIId
    {
        get { return m_LastUIId; }
    }

    public void Start()
    {
        m_bStarted = true;
        IsRunning = false;
        m_IdleTime = ResumeIdleTime;
        m_LastUIId = -1;
    }

    public void FixedUpdate()
    {
        if (!m_bStarted || !IsRunning)
        {
            return;
        }
        m_IdleTime += Time.deltaTime;
    }

    public void OnUIChange(UIPathData vPathData)
    {
        m_LastUIId = vPathData.id;
        m_IdleTime = 0f;
    }
}
