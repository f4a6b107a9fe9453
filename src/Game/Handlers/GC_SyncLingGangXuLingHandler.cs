/*
 * Fills the LingGang XuLing levels in the pool, then fires the level-up event once for each type.
 */
using System;
using Shark;

/// <summary>The LingGang XuLing levels: the pool, then each type's tab item.</summary>
public class GC_SyncLingGangXuLingHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncLingGangXuLing ret = msg as GC_SyncLingGangXuLing;
        if (ret == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.LingGangData.InitLGXuLing(ret.LevelList);
        // Types count from 1 in list order: three levels fire events for types 1, 2 and 3, and an
        // empty list fires none.
        for (int nType = 1; nType <= ret.LevelList.Count; nType++)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_LingGangXLingLvUp, nType);
        }
    }
}
