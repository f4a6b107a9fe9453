using System;
using Shark;

/// <summary>A war-pet skill learned or levelled up: the pool, then the level-up panel and the red points.</summary>
public class GC_WarPetSkillLevelUp_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_WarPetSkillLevelUp_Ret ret = msg as GC_WarPetSkillLevelUp_Ret;
        if (ret == null || ret.SkillData == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.WarPetData.SetWarPetSkillData(ret.Guid, ret.SkillData);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSkillLevelUp);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
    }
}
