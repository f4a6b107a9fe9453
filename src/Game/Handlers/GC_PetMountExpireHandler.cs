/*
 * Removes an expired mount, together with the skills listed with it, from PetData, then fires
 * Event_UpdatePetData.
 */
using System;
using Shark;

public class GC_PetMountExpireHandler
{
    public static void Execute(Object msg)
    {
        GC_PetMountExpire packet = msg as GC_PetMountExpire;
        if (null == packet)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.PetData.DelPetMount(packet.MountId, packet.SkillList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetData);
    }
}
