using System;
using System.Collections.Generic;
using Shark;

/// <summary>The answer to a MaiDian suit action (deploy, rest): takes the deployed suits and the suits, refreshes the deploy tip.</summary>
public class GC_MaiDianSuit_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_MaiDianSuit_Ret data = msg as GC_MaiDianSuit_Ret;
        if (data == null)
        {
            return;
        }
        MaiDianStarSoulData pool = GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData;
        pool.ActiveList = new List<int>(data.ActiveList);
        pool.UpdateData(new List<SMDMaiDianSuit>(data.SuitList));
        CEventManager.Instance.FireEvent(EEventType.Event_MaiDianStarSoulChuZhanUpdate);
    }
}
