/*
 * Stores the selected mount index confirmed by the server, then fires Event_UpdatePetData so
 * listeners re-read PetData.
 */
using System;
using Shark;

public class GC_PetSetSelMountIdx_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_PetSetSelMountIdx_Ret packet = msg as GC_PetSetSelMountIdx_Ret;
        if (null == packet)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.PetData.SetSelMountIndex(packet.Index);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetData);
    }
}
