using System;
using Shark;

/// <summary>A JieYuan compound done: the items used go, the items made come; the compound panel refreshes.</summary>
public class GC_JieYuanCompound_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_JieYuanCompound_Ret ret = msg as GC_JieYuanCompound_Ret;
        if (ret == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.JieYuanData.UpdateJieYuanItems(ret.DelGuidList, ret.AddItemList);
        CEventManager.Instance.FireEvent(EEventType.Event_JieYuanCompoundRefresh);
    }
}
