/*
 * Stores a war pet's new level and the remaining level-up points, then refreshes the war-pet tab
 * red point.
 */
using System;
using Shark;

/// <summary>A war pet's new level and the level-up points left.</summary>
public class GC_WarPetLevelUp_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_WarPetLevelUp_Ret ret = msg as GC_WarPetLevelUp_Ret;
        if (ret == null)
        {
            return;
        }
        WarPetData data = GameManager.gameManager.PlayerDataPool.WarPetData;
        data.SetWarPetLevel(ret.Guid, ret.Level);
        // CurrIntegral goes into LevelUpdatGold, a single value held by WarPetData rather than one
        // keyed by the pet's Guid.
        data.LevelUpdatGold = ret.CurrIntegral;
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
    }
}
