/*
 * Replaces the talent list of the war pet with Guid and refreshes the war-pet tab red point.
 */
using System;
using System.Collections.Generic;
using GameDefine;
using Shark;

/// <summary>All the talents of a war pet.</summary>
public class GC_SyncWarPetTalentHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncWarPetTalent ret = msg as GC_SyncWarPetTalent;
        if (ret == null)
        {
            return;
        }
        // Shallow-copied into a new List, so later changes to the pool's list leave the packet's
        // collection alone.
        GameManager.gameManager.PlayerDataPool.WarPetData.SetTianFuDatas(ret.Guid, new List<SMDWarPetTalentData>(ret.TalentList));
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
    }
}
