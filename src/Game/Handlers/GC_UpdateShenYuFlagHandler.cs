using System;
using Shark;

/// <summary>One ShenYu flag changed: replaces it in ShenYuData and refreshes the flags.</summary>
public class GC_UpdateShenYuFlagHandler
{
    public static void Execute(Object msg)
    {
        GC_UpdateShenYuFlag data = msg as GC_UpdateShenYuFlag;
        if (data == null || data.Flag == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.ShenYuData.AddFlagUnitData(data.Flag, data.Index);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuFlag);
    }
}
