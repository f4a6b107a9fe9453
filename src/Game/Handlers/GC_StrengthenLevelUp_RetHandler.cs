using System;
using Shark;

/// <summary>A war-pet equipment strengthened (Type 1) or starred up (Type 2): the pet and the score left, then the window and the red points.</summary>
public class GC_StrengthenLevelUp_RetHandler
{
    public static void Execute(Object msg)
    {
        GC_StrengthenLevelUp_Ret ret = msg as GC_StrengthenLevelUp_Ret;
        if (ret == null)
        {
            return;
        }
        WarPetData data = GameManager.gameManager.PlayerDataPool.WarPetData;
        if (ret.WarPet != null)
        {
            data.SetWarPetData(ret.WarPetGuid, ret.WarPet);
        }
        data.EquipStrengthenScore = ret.EquipExp;
        CEventManager.Instance.FireEvent(EEventType.Event_CombatPetEquipStrengthenOrStarUpgradeSuccess, ret.Type, ret.IsLevelUp);
        CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_WarPetTab);
    }
}
