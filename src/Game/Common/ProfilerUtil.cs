/*
 * Times named code sections. BeginSample pushes a name with the current Stopwatch tick, and
 * EndSample pops the latest one and adds its elapsed milliseconds to that name's total, so nested
 * pairs close innermost first.
 */
using System.Collections.Generic;
using System.Diagnostics;

/// <summary>
/// Named timing samples: BeginSample/EndSample pairs nest; the time of each name adds up.
/// </summary>
public static class ProfilerUtil
{
    private static readonly Stack<KeyValuePair<string, long>> s_Open = new Stack<KeyValuePair<string, long>>();
    private static readonly Dictionary<string, double> s_TotalMs = new Dictionary<string, double>();

    public static IDictionary<string, double> TotalMs
    {
        get { return s_TotalMs; }
    }

    public static void BeginSample(string name)
    {
        s_Open.Push(new KeyValuePair<string, long>(name, Stopwatch.GetTimestamp()));
    }

    public static void EndSample()
    {
        if (s_Open.Count == 0)
        {
            return;
        }
        KeyValuePair<string, long> sample = s_Open.Pop();
        // Converts ticks to ms: 5,000 ticks at a 10 MHz frequency give 0.5 ms.
        double ms = (Stopwatch.GetTimestamp() - sample.Value) * 1000.0 / Stopwatch.Frequency;
        double total;
        s_TotalMs.TryGetValue(sample.Key, out total);
        s_TotalMs[sample.Key] = total + ms;
    }
}
