/*
 * Keeps every live timer in a dictionary keyed by id and runs them from Update. CreateTimer gives
 * each timer the next id and a first due time on its own clock, which is real time or scaled game
 * time. Update walks a copy of the timers. Each due timer moves its due time one interval on and
 * counts down its repeats. On its last repeat it is removed before its callbacks run, so callbacks
 * may create or remove timers safely.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's timers, ticked by GameManager each frame.
/// </summary>
public class TimerManager
{
    public static readonly TimerManager Inst = new TimerManager();

    private readonly Dictionary<int, Timer> m_Timers = new Dictionary<int, Timer>();
    /// <summary>
    /// Ids start at 1 and only count up, so a removed timer's id is not handed out again.
    /// </summary>
    private int m_NextId = 1;

    // A timer first due after fDelay seconds, then every fInterval, nRepeat times (0 or less: until removed); returns its id.
    public int CreateTimer(float fDelay, float fInterval, int nRepeat, bool bIgnoreTimeScale, Timer.ProcessOnceCallBack onProcess, Timer.ProcessOverCallBack onOver, object processParam, object overParam)
    {
        Timer timer = new Timer();
        timer.Id = m_NextId++;
        timer.IgnoreTimeScale = bIgnoreTimeScale;
        timer.NextTime = Now(bIgnoreTimeScale) + fDelay;
        timer.Interval = fInterval;
        timer.RepeatLeft = nRepeat;
        timer.OnProcess = onProcess;
        timer.OnOver = onOver;
        timer.ProcessParam = processParam;
        timer.OverParam = overParam;
        m_Timers.Add(timer.Id, timer);
        return timer.Id;
    }

    public void RemoveTimer(int nId)
    {
        // An id that is unknown or already removed leaves the dictionary unchanged.
        m_Timers.Remove(nId);
    }

    public void Update()
    {
        if (m_Timers.Count == 0)
        {
            return;
        }
        // The copy lets callbacks add or remove timers during the loop. The ContainsKey check
        // skips any timer that an earlier callback removed in this same frame. A timer created
        // here waits for the next Update.
        foreach (Timer timer in new List<Timer>(m_Timers.Values))
        {
            if (!m_Timers.ContainsKey(timer.Id) || Now(timer.IgnoreTimeScale) < timer.NextTime)
            {
                continue;
            }
            // The due time moves from the last due time, not from now, so late frames cause no
            // drift. For example, with a delay of 1 and an interval of 0.5, a timer fired at 1.02
            // is next due at 1.5. A negative interval counts as 0, so the timer is due on every
            // Update.
            timer.NextTime += Mathf.Max(timer.Interval, 0f);
            // With a repeat count of 3, the count goes 3→2→1 and the third call is the last. A
            // count of 0 or less is never decremented and never ends by itself.
            bool last = timer.RepeatLeft == 1;
            if (timer.RepeatLeft > 0)
            {
                timer.RepeatLeft--;
            }
            if (last)
            {
                m_Timers.Remove(timer.Id);
            }
            if (timer.OnProcess != null)
            {
                timer.OnProcess(timer.ProcessParam);
            }
            if (last && timer.OnOver != null)
            {
                timer.OnOver(timer.OverParam);
            }
        }
    }

    private static float Now(bool bIgnoreTimeScale)
    {
        return bIgnoreTimeScale ? Time.realtimeSinceStartup : Time.time;
    }
}
