/*
 * Removes the forgotten skill, by pet Guid and SkillId, from WarPetData and refreshes the war-pet
 * tab red point.
 */
using System;
using Shark;

/// <summary>A war-pet skill forgotten.</summary>
public class GC_WarPetSkillForget_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_WarPetSkillForget_Ret ret = msg as GC_WarPetSkillForget_Ret;
        if (ret == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.WarPetData.RemoveWarPetSkillData(ret.Guid, ret.SkillId);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
    }
}
