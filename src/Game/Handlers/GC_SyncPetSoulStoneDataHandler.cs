/*
 * Re-initialises PetSoulStoneData from the packet's SoulStone payload, then fires
 * Event_AddPetSoulStone so listeners refresh; messages of another type are dropped.
 */
using System;
using Shark;

public class GC_SyncPetSoulStoneDataHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncPetSoulStoneData packet = msg as GC_SyncPetSoulStoneData;
        if (null == packet)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.PetSoulStoneData.Init(packet.SoulStone);
        CEventManager.Instance.FireEvent(EEventType.Event_AddPetSoulStone);
    }
}
