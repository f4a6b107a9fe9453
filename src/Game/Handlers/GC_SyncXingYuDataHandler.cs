using System;
using Shark;

/// <summary>The XingYu star-craft data: fills XingYuRacingManager and refreshes the star map and star info.</summary>
public class GC_SyncXingYuDataHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncXingYuData data = msg as GC_SyncXingYuData;
        if (data == null || GameManager.gameManager.XingYuRacingManager == null)
        {
            return;
        }
        GameManager.gameManager.XingYuRacingManager.UpdateXingYuData(data);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateXingYuData);
    }
}
