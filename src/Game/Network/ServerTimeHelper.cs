using System;

/// <summary>
/// The server's clock, in milliseconds on the DateTime tick scale (Ticks / 10000), as the callers turn it back
/// into a DateTime; it runs on from the last time the server told, and on the local clock before that.
/// </summary>
public static class ServerTimeHelper
{
    private static long s_ServerTimeAtSync;
    private static long s_LocalTimeAtSync;
    private static bool s_Synced;

    public static long LocalTime
    {
        get { return DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond; }
    }

    public static long CurServerTime
    {
        get { return s_Synced ? s_ServerTimeAtSync + (LocalTime - s_LocalTimeAtSync) : LocalTime; }
    }

    /// <summary>The round trip of a ping sent at sendPingTime (local milliseconds).</summary>
    public static int GetPingTime(long sendPingTime)
    {
        return (int)(LocalTime - sendPingTime);
    }

    /// <summary>Sets the clock from the server's time in a pong, taken half a round trip ago.</summary>
    public static void SyncServerTime(long serverTime, long sendPingTime)
    {
        s_LocalTimeAtSync = LocalTime;
        s_ServerTimeAtSync = serverTime + GetPingTime(sendPingTime) / 2;
        s_Synced = true;
    }
}
