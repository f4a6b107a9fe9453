using System;
using Shark;

/// <summary>A ShenYu ranking reward claimed: updates its state and the reward lists.</summary>
public class GC_ShenYuRechargeRankAward_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_ShenYuRechargeRankAward_Ret data = msg as GC_ShenYuRechargeRankAward_Ret;
        if (data == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.ShenYuKuaFuData.UpdateShenYuRewardByMsg(data);
        CEventManager.Instance.FireEvent(EEventType.Event_ShenYuKuaFuRankAwardUpdate);
    }
}
