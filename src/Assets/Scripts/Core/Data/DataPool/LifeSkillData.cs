/*
 * Keeps the player's learned skill ids, one slot per skill type, and forwards server replies to
 * the UI as CEventManager events. CleanUp must run before InitData, because CleanUp creates the
 * list InitData appends to. InitData and Make both rebroadcast current vitality together with the
 * maximum read from the money data.
 */
using UnityEngine;
using System.Collections.Generic;

public class LifeSkillData
{
    public List<int> m_skillIds { get; set; }

    public int CurrentSelectIndex { get; set; }

    public void CleanUp()
    {
        m_skillIds = new List<int>();
        CurrentSelectIndex = -1;
    }

    public void InitData(List<int> skillIds, int vitality)
    {
        if(skillIds != null)
        {
            m_skillIds.AddRange(skillIds);
        }
        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_UpdateMainPropertyVitality, vitality,
            GameManager.gameManager.PlayerDataPool.Money.GetMoney_MaxVitality());
    }

    public void OnItemChange()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingPromoteItemCost);
    }

    public void Learn( Shark.GC_LifeSkillLearn_Ret vMsg )
    {
        // skillType is used directly as the list index, so a type outside the slots filled by
        // InitData is dropped and no event fires.
        if(vMsg.skillType < 0 || vMsg.skillType >= m_skillIds.Count)
        {
            return;
        }
        m_skillIds[vMsg.skillType] = vMsg.skillId;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLifeSkillPanelByLearn, vMsg);
    }

    public void Make( Shark.GC_LifeSkillMake_Ret vMsg )
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLifeSkillPanelByMake, vMsg);
        CEventManager.Instance.FireEvent<int, int>(EEventType.Event_UpdateMainPropertyVitality, vMsg.vitality,
            GameManager.gameManager.PlayerDataPool.Money.GetMoney_MaxVitality());
    }
}
