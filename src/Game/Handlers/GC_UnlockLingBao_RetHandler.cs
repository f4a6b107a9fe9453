using System;
using Shark;

/// <summary>A lingbao unlocked: updates the pool, tells the panels which lingbao and refreshes the red points.</summary>
public class GC_UnlockLingBao_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_UnlockLingBao_Ret ret = msg as GC_UnlockLingBao_Ret;
        if (ret == null || ret.Unit == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.LingBaoData.UnLockLingBaoUnit(ret.Unit);
        CEventManager.Instance.FireEvent(EEventType.Event_LingBaoUnLockSuccess, ret.Unit.Id);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLingBaoRedPoint);
    }
}
