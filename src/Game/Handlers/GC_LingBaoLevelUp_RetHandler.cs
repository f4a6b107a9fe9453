using System;
using Shark;

/// <summary>A lingbao levelled up: updates the pool, tells the panels which lingbao and refreshes the red points.</summary>
public class GC_LingBaoLevelUp_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_LingBaoLevelUp_Ret ret = msg as GC_LingBaoLevelUp_Ret;
        if (ret == null || ret.Unit == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.LingBaoData.UpdateLingBaoUnit(ret.Unit);
        CEventManager.Instance.FireEvent(EEventType.Event_LingBaoLevelUpSuccess, ret.Unit.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint);
    }
}
