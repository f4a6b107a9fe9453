/*
 * Stores a pet skill's new level and fires Event_PetSkillLevelUp with the skill id, so listeners
 * know which skill rose.
 */
using System;
using Shark;

public class GC_PetSkillLevelUp_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_PetSkillLevelUp_Ret packet = msg as GC_PetSkillLevelUp_Ret;
        if (null == packet)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.PetData.PetSkillLevelUp(packet.SkillId, packet.Level);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_PetSkillLevelUp, packet.SkillId);
    }
}
