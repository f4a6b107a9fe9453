using System;
using Shark;

/// <summary>The guild took a XingYu star: stores it and marks it on the star map.</summary>
public class GC_XingYuOccupyStarHandler
{
    public static void Execute(Object msg)
    {
        GC_XingYuOccupyStar data = msg as GC_XingYuOccupyStar;
        if (data == null || data.Star == null || GameManager.gameManager.XingYuRacingManager == null)
        {
            return;
        }
        GameManager.gameManager.XingYuRacingManager.OccupyStar(data.Star);
        // the panels read the stars anew first: the star map keeps the units it read and looks the occupied one up among them
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateXingYuData);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateOccupyStar, data.Star.StarID);
    }
}
