/*
 * Stores the new level of one LingGang XuLing type. It then fires the level-up event with that
 * type, so listeners know which type changed.
 */
using System;
using Shark;

/// <summary>A LingGang XuLing type levelled up.</summary>
public class GC_LingGangXuLingLvUp_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_LingGangXuLingLvUp_Ret ret = msg as GC_LingGangXuLingLvUp_Ret;
        if (ret == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.LingGangData.SetLGXuLingLv(ret.Type, ret.Level);
        CEventManager.Instance.FireEvent(EEventType.Event_LingGangXLingLvUp, ret.Type);
    }
}
