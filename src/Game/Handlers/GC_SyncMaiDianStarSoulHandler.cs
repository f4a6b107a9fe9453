using System;
using System.Collections.Generic;
using Shark;

/// <summary>The MaiDian star-soul data at login: fills the pool and refreshes the deploy tip.</summary>
public class GC_SyncMaiDianStarSoulHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncMaiDianStarSoul data = msg as GC_SyncMaiDianStarSoul;
        if (data == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData.Init(new List<int>(data.ActiveList), new List<SMDMaiDianSuit>(data.SuitList));
        CEventManager.Instance.FireEvent(EEventType.Event_MaiDianStarSoulChuZhanUpdate);
    }
}
