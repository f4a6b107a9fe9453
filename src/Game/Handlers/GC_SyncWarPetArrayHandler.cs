/*
 * Rebuilds the war-pet tactical array from a full sync, ignoring packets without Data, and
 * refreshes the war-pet tab red point.
 */
using System;
using Shark;

/// <summary>The war-pet array (tactics) replaced: its data and experience.</summary>
public class GC_SyncWarPetArrayHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncWarPetArray ret = msg as GC_SyncWarPetArray;
        if (ret == null || ret.Data == null)
        {
            return;
        }
        WarPetData data = GameManager.gameManager.PlayerDataPool.WarPetData;
        data.InitPetTacticalData(ret.Data);
        // Taken from the same Data object as the array, so array and experience come from one
        // snapshot.
        data.CurTacticalExp = ret.Data.warPetArrayExp;
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
    }
}
