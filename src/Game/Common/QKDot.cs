using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The start's analytics dots: each step reached is sent once to the channel SDK with the time since the start.
/// </summary>
public class QKDot
{
    public static readonly QKDot Instance = new QKDot();

    private readonly List<string> m_Recorded = new List<string>();

    public void RecordDot(string dot)
    {
        if (m_Recorded.Contains(dot))
        {
            return;
        }
        m_Recorded.Add(dot);
        ChanConnector.CustomizedEvent("QKDot", dot, Time.realtimeSinceStartup.ToString("F2"));
    }
}
