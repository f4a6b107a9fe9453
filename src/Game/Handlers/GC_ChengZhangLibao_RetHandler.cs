/*
 * Takes the ChengZhang and ZhanDou state lists and the extra reward state from the server and
 * stores copies of them in PlayerData. It then fires an update event only for each part that
 * differs from what was stored. SameList decides the two list cases, and the extra state is a
 * plain inequality test.
 */
using System;
using System.Collections.Generic;
using Shark;

public class GC_ChengZhangLibao_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ChengZhangLibao_Ret ret = msg as GC_ChengZhangLibao_Ret;
        if (ret == null)
        {
            return;
        }
        // tells the panel only what changed: each update event also selects its fund's tab
        PlayerData data = GameManager.gameManager.PlayerDataPool;
        // All three comparisons run before the assignments below overwrite the stored values;
        // after that the old state can no longer be compared.
        bool bChengZhang = !SameList(data.ChengZhangLiBaoStateList, ret.ChengZhangStateList);
        bool bZhanDou = !SameList(data.ZhanDouLiBaoStateList, ret.ZhanDouStateList);
        bool bExtra = data.ChengZhangLiBaoExtraRewardState != ret.ExtraRewardState;
        // New lists, so the pool does not share the packet's lists.
        data.ChengZhangLiBaoStateList = new List<int>(ret.ChengZhangStateList);
        data.ZhanDouLiBaoStateList = new List<int>(ret.ZhanDouStateList);
        data.ChengZhangLiBaoExtraRewardState = ret.ExtraRewardState;
        // The events fire only after all three fields are stored, so any listener reads the
        // complete new state.
        if (bChengZhang)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ChengZhangLiBaoUpdate);
        }
        if (bZhanDou)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ZhanDouLiBaoUpdate);
        }
        if (bExtra)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ChengZhangLiBaoExtraRewardUpdate);
        }
    }

    /// <summary>
    /// Compares in order: [1,0,2] and [1,2,0] count as different. Different lengths return false
    /// without looking at the items, and two empty lists return true.
    /// </summary>
    private static bool SameList(List<int> a, List<int> b)
    {
        if (a.Count != b.Count)
        {
            return false;
        }
        for (int i = 0; i < a.Count; i++)
        {
            if (a[i] != b[i])
            {
                return false;
            }
        }
        return true;
    }
}
