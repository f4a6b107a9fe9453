using System;

/// <summary>
/// The game's log: debug, warning and error lines, written to the player's console.
/// </summary>
public static class LogModule
{
    public static void DebugLog(string log)
    {
        Console.WriteLine(log);
    }

    public static void DebugLog(object log)
    {
        DebugLog(log == null ? "null" : log.ToString());
    }

    public static void WarningLog(string log)
    {
        Console.WriteLine("[Warning] " + log);
    }

    public static void ErrorLog(string log)
    {
        Console.Error.WriteLine("[Error] " + log);
    }
}
