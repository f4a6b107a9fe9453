using System;
using Shark;

/// <summary>The whole lingbao data: fills the pool and refreshes the lingbao red points.</summary>
public class GC_SyncLingBaoDataHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncLingBaoData data = msg as GC_SyncLingBaoData;
        if (data == null || data.Data == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.LingBaoData.FillLingBaoData(data.Data);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint);
    }
}
