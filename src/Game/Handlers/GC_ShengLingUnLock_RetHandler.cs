/*
 * Adds a newly unlocked ShengLing unit to PetData and fires Event_OnShengLingUnLock with it.
 */
using System;
using Shark;

public class GC_ShengLingUnLock_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_ShengLingUnLock_Ret packet = msg as GC_ShengLingUnLock_Ret;
        if (null == packet)
        {
            return;
        }

        // Without a unit, nothing is added and no event fires.
        if (null == packet.Unit)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.PetData.AddShengLing(packet.Unit);
        CEventManager.Instance.FireEvent<SMDShengLingUnit>(EEventType.Event_OnShengLingUnLock, packet.Unit);
    }
}
