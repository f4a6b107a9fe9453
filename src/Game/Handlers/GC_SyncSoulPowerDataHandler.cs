using System;
using Shark;

/// <summary>The whole soul-power data: fills the pool and refreshes the soul-power panel.</summary>
public class GC_SyncSoulPowerDataHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncSoulPowerData data = msg as GC_SyncSoulPowerData;
        if (data == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.SoulPowerData.InitData(data.Data);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSoulPowerPanel);
    }
}
