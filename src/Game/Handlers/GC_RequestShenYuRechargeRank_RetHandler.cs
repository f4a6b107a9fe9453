using System;
using Shark;

/// <summary>The ShenYu cross-server recharge (107) or consume (108) ranking: fills the pool and refreshes its windows.</summary>
public class GC_RequestShenYuRechargeRank_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_RequestShenYuRechargeRank_Ret data = msg as GC_RequestShenYuRechargeRank_Ret;
        if (data == null || data.Data == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.ShenYuKuaFuData.UpdateShenYuRechargeRankData(data);
        CEventManager.Instance.FireEvent(EEventType.Event_ShenYuKuaFuRankUpdate);
        // the player's own unit carries the reward states of the list
        CEventManager.Instance.FireEvent(EEventType.Event_ShenYuKuaFuRankAwardUpdate);
    }
}
