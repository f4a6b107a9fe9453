using System.Collections.Generic;

/// <summary>
/// Analytics lookups: the activity id reported when a window is opened, by window id.
/// </summary>
public static class DaDianTempData
{
    public static readonly Dictionary<int, int> ActivityIdDict = new Dictionary<int, int>();

    // the player info event was reported this session
    public static bool DaDian_PlayerInfo;
}
