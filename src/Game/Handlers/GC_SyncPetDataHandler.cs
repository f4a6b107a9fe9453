/*
 * Replaces the player's pet data with the server's copy through PetData.Init and fires
 * Event_UpdatePetData; a packet of another type or one without PetData is ignored.
 */
using System;
using Shark;

public class GC_SyncPetDataHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncPetData packet = msg as GC_SyncPetData;
        if (null == packet)
        {
            return;
        }

        if (null == packet.PetData)
        {
            return;
        }
        Games.Pet.PetData petData = GameManager.gameManager.PlayerDataPool.PetData;
        petData.Init(packet.PetData);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetData);
    }
}
