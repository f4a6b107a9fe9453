/*
 * Replaces the self-selected gift list with the server's and, when given, its end time in ticks,
 * then refreshes the gift panel and activity-tab red point.
 */
using System;
using System.Collections.Generic;
using Shark;

public class GC_ZiXuanLiBao_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ZiXuanLiBao_Ret ret = msg as GC_ZiXuanLiBao_Ret;
        if (ret == null)
        {
            return;
        }
        PlayerData data = GameManager.gameManager.PlayerDataPool;
        data.ZiXuanLiBaoData = ret.libaoList;
        if (ret.endTimeSpecified)
        {
            // endTime is multiplied by TimeSpan.TicksPerMillisecond (10,000), so 1,500 becomes
            // 15,000,000 ticks; without endTime the old end time stays.
            data.ZiXuanLiBaoEndTime = ret.endTime * TimeSpan.TicksPerMillisecond;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_SpSelectGiftUpdateData);
        CEventManager.Instance.FireEvent(EEventType.Event_SpActivityTabRedPoint);
    }
}
