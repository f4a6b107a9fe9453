/*
 * Removes the war pet with the given GUID from WarPetData, then refreshes the war-pet tab's red
 * point.
 */
using System;
using Shark;

/// <summary>A war pet removed.</summary>
public class GC_DelWarPetHandler
{
    public static void Execute(Object msg)
    {
        GC_DelWarPet ret = msg as GC_DelWarPet;
        if (ret == null)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.WarPetData.RemoveWarPetData(ret.Guid);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
    }
}
