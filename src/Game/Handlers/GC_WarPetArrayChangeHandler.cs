/*
 * Applies a war-pet array change: sets the array level, replaces the slot list, then refreshes the
 * war-pet tab red point.
 */
using System;
using System.Collections.Generic;
using Shark;

/// <summary>The war-pet array's level and slots changed.</summary>
public class GC_WarPetArrayChangeHandler
{
    public static void Execute(Object msg)
    {
        GC_WarPetArrayChange ret = msg as GC_WarPetArrayChange;
        if (ret == null)
        {
            return;
        }
        WarPetData data = GameManager.gameManager.PlayerDataPool.WarPetData;
        data.InitPetTacticalLevel(ret.Level);
        // The slot ids are copied into a new List<long> so the pool does not keep the packet's
        // collection.
        data.UpdatePetTacticalData(new List<long>(ret.ArrayList));
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
    }
}
