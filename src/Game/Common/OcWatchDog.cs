using System;
using System.Diagnostics;

/// <summary>
/// Times a step of the start (used in a using block) and logs how long it took.
/// </summary>
public class OcWatchDog : IDisposable
{
    private readonly string m_Name;
    private readonly Stopwatch m_Watch;
    private readonly int m_StartFrame;

    public OcWatchDog(string name)
    {
        m_Name = name;
        m_StartFrame = UnityEngine.Time.frameCount;
        m_Watch = Stopwatch.StartNew();
    }

    public void Dispose()
    {
        m_Watch.Stop();
        LogModule.DebugLog(string.Format("[OcWatchDog] {0}: {1} frames, {2} ms", m_Name, UnityEngine.Time.frameCount - m_StartFrame, m_Watch.ElapsedMilliseconds));
    }
}
