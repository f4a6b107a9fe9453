/*
 * Marks the self-selected gift with the confirmed id in ZiXuanLiBaoData and stores the chosen
 * reward ids, then refreshes the gift panel and activity-tab red point.
 */
using System;
using System.Collections.Generic;
using Shark;

public class GC_ZiXuanLiBaoConfirm_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ZiXuanLiBaoConfirm_Ret ret = msg as GC_ZiXuanLiBaoConfirm_Ret;
        if (ret == null)
        {
            return;
        }
        PlayerData data = GameManager.gameManager.PlayerDataPool;
        List<ZiXuanLiBao> list = data.ZiXuanLiBaoData;
        // The loop does not stop at the first match, so every entry with this id is updated; with
        // no match nothing changes, but both events still fire.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].id == ret.id)
            {
                list[i].status = 1;
                list[i].rewardIdSelect = new List<int>(ret.rewardIdSelect);
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_SpSelectGiftUpdateData);
        CEventManager.Instance.FireEvent(EEventType.Event_SpActivityTabRedPoint);
    }
}
