/*
 * Stores a pet soul stone unit sent by the server in PetSoulStoneData, then fires
 * Event_AddPetSoulStone with no argument.
 */
using System;
using Shark;

public class GC_AddPetSoulStone_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_AddPetSoulStone_Ret packet = msg as GC_AddPetSoulStone_Ret;
        if (null == packet)
        {
            return;
        }

        // A packet without a unit changes nothing and fires no event.
        if (null == packet.Unit)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.PetSoulStoneData.UpdateSoulStone(packet.Unit);
        CEventManager.Instance.FireEvent(EEventType.Event_AddPetSoulStone);
    }
}
