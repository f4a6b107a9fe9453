/*
 * Adds a newly gained war pet or replaces an existing one in WarPetData, chosen by a Guid lookup,
 * then refreshes the war-pet tab red point.
 */
using System;
using Shark;

/// <summary>A war pet got (added) or changed (replaced).</summary>
public class GC_UpdateWarPetDataHandler
{
    public static void Execute(Object msg)
    {
        GC_UpdateWarPetData ret = msg as GC_UpdateWarPetData;
        if (ret == null || ret.Data == null)
        {
            return;
        }
        WarPetData data = GameManager.gameManager.PlayerDataPool.WarPetData;
        // A second message for the same Guid therefore replaces the stored data instead of adding
        // a duplicate.
        if (data.GetWarPetUnitByGuid(ret.Guid) == null)
        {
            data.AddWarPetData(ret.Data);
        }
        else
        {
            data.SetWarPetData(ret.Guid, ret.Data);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
    }
}
