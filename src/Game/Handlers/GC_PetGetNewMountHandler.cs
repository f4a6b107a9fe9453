/*
 * Records a newly gained pet mount and adds the skills it brings to PetData. It then fires
 * Event_PetGetNewMount with the mount id.
 */
using System;
using Shark;

public class GC_PetGetNewMountHandler
{
    public static void Execute(Object msg)
    {
        GC_PetGetNewMount packet = msg as GC_PetGetNewMount;
        if (null == packet)
        {
            return;
        }

        Games.Pet.PetData petData = GameManager.gameManager.PlayerDataPool.PetData;
        petData.SetPetMount(packet.MountId);
        petData.AddNewPetSkill(packet.SkillList);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_PetGetNewMount, packet.MountId);
    }
}
