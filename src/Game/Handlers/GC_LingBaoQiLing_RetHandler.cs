using System;
using Shark;

/// <summary>A lingbao QiLing done: updates the pool, tells the panels which lingbao and refreshes the red points.</summary>
public class GC_LingBaoQiLing_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_LingBaoQiLing_Ret ret = msg as GC_LingBaoQiLing_Ret;
        if (ret == null || ret.Unit == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.LingBaoData.UpdateLingBaoUnit(ret.Unit);
        CEventManager.Instance.FireEvent(EEventType.Event_LingBaoQiLingSuccess, ret.Unit.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint);
    }
}
