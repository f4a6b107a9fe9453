using UnityEngine;

/// <summary>
/// Measures the frame rate each second; a rate under LowFps for LowSeconds in a row marks the device as slow.
/// </summary>
public class FrameCheck
{
    public const float LowFps = 20f;
    public const int LowSeconds = 10;

    public float Fps { get; private set; }
    public bool IsLowFps { get; private set; }

    private int m_Frames;
    private float m_StartTime;
    private int m_LowCount;

    public void Awake()
    {
        m_Frames = 0;
        m_LowCount = 0;
        m_StartTime = Time.unscaledTime;
    }

    public void Update()
    {
        m_Frames++;
        float elapsed = Time.unscaledTime - m_StartTime;
        if (elapsed < 1f)
        {
            return;
        }
        Fps = m_Frames / elapsed;
        m_Frames = 0;
        m_StartTime = Time.unscaledTime;
        m_LowCount = Fps < LowFps ? m_LowCount + 1 : 0;
        if (!IsLowFps && m_LowCount >= LowSeconds)
        {
            IsLowFps = true;
            LogModule.WarningLog(string.Format("FrameCheck: under {0} fps for {1} s", LowFps, LowSeconds));
        }
    }
}
