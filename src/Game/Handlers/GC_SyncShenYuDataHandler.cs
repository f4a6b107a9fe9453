/*
 * Copies every scalar field of the battlefield sync into the pooled ShenYuData, rebuilds its
 * reward list and flags, then fires the panel and red-point events.
 */
using System;
using Shark;

/// <summary>The ShenYu battlefield state: fills ShenYuData and refreshes the ShenYu panel and red points.</summary>
public class GC_SyncShenYuDataHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncShenYuData data = msg as GC_SyncShenYuData;
        if (data == null)
        {
            return;
        }
        ShenYuData shenYu = GameManager.gameManager.PlayerDataPool.ShenYuData;
        shenYu.ShenYuPoint = data.ShenYuPoint;
        shenYu.LastWeekPoint = data.LastWeekPoint;
        shenYu.LastWeekResult = data.LastWeekResult;
        shenYu.RedPoint = data.RedPoint;
        shenYu.BluePoint = data.BluePoint;
        shenYu.YellowPoint = data.YellowPoint;
        shenYu.Camp = data.Camp;
        shenYu.ShenYuMatchTime = data.ShenYuMatchTime;
        shenYu.ShenYuLevel = data.ShenYuLevel;
        // Cleared first so a resync replaces the rewards instead of appending to them; an empty
        // RewardList leaves the list empty.
        shenYu.ShenYuRewardList.Clear();
        for (int i = 0; i < data.RewardList.Count; i++)
        {
            shenYu.AddShenYuReward(data.RewardList[i]);
        }
        shenYu.AddFlagData(data.FlagData);
        // Both events fire only after every field, reward and flag is written, so listeners read
        // one complete state.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuRedPoint);
    }
}
