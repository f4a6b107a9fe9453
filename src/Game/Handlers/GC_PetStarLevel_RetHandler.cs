/*
 * Sets one mount's star level in PetData, then fires the general Event_UpdatePetData with no
 * argument.
 */
using System;
using Shark;

public class GC_PetStarLevel_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_PetStarLevel_Ret packet = msg as GC_PetStarLevel_Ret;
        if (null == packet)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.PetData.SetPetStarLevel(packet.MountId, packet.StarLevel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetData);
    }
}
