/*
 * Sets the pet's new level and experience from the server, then fires Event_UpdatePetAttr with the
 * critical list, the quick flag and the money cost. Those three go only to listeners, not into
 * PetData.
 */
using System;
using Shark;

public class GC_PetAddExp_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_PetAddExp_Ret packet = msg as GC_PetAddExp_Ret;
        if (null == packet)
        {
            return;
        }

        Games.Pet.PetData petData = GameManager.gameManager.PlayerDataPool.PetData;
        petData.SetLevel(packet.Level);
        petData.SetCurExp(packet.Exp);
        CEventManager.Instance.FireEvent<System.Collections.Generic.List<int>, bool, int>(EEventType.Event_UpdatePetAttr, packet.CriticalList, packet.IsQuick, packet.MoneyCost);
    }
}
