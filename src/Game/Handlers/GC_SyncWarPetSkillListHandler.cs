/*
 * Replaces the skill list of the war pet with Guid, then fires the skill level-up and war-pet
 * red-point events so open panels redraw.
 */
using System;
using System.Collections.Generic;
using Shark;

/// <summary>All the skills of a war pet.</summary>
public class GC_SyncWarPetSkillListHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncWarPetSkillList ret = msg as GC_SyncWarPetSkillList;
        if (ret == null)
        {
            return;
        }
        // The packet's SkillList is shallow-copied into a new List, so the pool owns its list
        // while sharing the skill objects.
        GameManager.gameManager.PlayerDataPool.WarPetData.SetWarPetSkillDataList(ret.Guid, new List<SMDWarPetSkillData>(ret.SkillList));
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateSkillLevelUp);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
    }
}
