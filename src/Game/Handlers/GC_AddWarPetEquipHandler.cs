/*
 * Hands a war-pet equipment from the server to WarPetData, then refreshes the war-pet tab's red
 * point.
 */
using System;
using Shark;

/// <summary>A war-pet equipment put into the equipment bag.</summary>
public class GC_AddWarPetEquipHandler
{
    public static void Execute(Object msg)
    {
        GC_AddWarPetEquip ret = msg as GC_AddWarPetEquip;
        // A missing packet or equipment stops before the pool, so the red-point refresh is skipped
        // too.
        if (ret == null || ret.Equip == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.WarPetData.AddWarPetEquipData(ret.Equip);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
    }
}
