using System;
using Shark;

/// <summary>The JieYuan items and slot levels; the compound panel refreshes.</summary>
public class GC_SyncJieYuanDataHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncJieYuanData ret = msg as GC_SyncJieYuanData;
        if (ret == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.JieYuanData.InitJieYuanData(ret.ItemList, ret.StrengthenLevel);
        CEventManager.Instance.FireEvent(EEventType.Event_JieYuanCompoundRefresh);
    }
}
