/*
 * Lists the battle skills of every mount the player has active, in table order, writing "name
 * Lv.level" into consecutive labels and blanking the rest. The list is rebuilt on enable and
 * whenever a skill levels up or a new skill arrives. Both events are unregistered on disable, so a
 * hidden panel does not refresh.
 */
using System.Collections.Generic;
using Shark;

/// <summary>The skill panel of the mount page: each skill of the unlocked mounts with its level, one label each in Tab_PetMount order.</summary>
public class PetSkillUILogic : ComponentBase
{
    public override void Awake()
    {
        // Calling OnEnable here registers the events and fills the labels once at creation.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PetSkillLevelUp, OnSkillLevelUp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GetNewPetSkill, Refresh);
        Refresh();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PetSkillLevelUp, OnSkillLevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GetNewPetSkill, Refresh);
    }

    private void OnSkillLevelUp(int nSkillId)
    {
        // Any level-up redraws the whole list, whatever the skill id.
        Refresh();
    }

    private void Refresh()
    {
        AttributeList attrList = GetAttrList();
        if (attrList == null)
        {
            return;
        }
        Games.Pet.PetData petData = GameManager.gameManager.PlayerDataPool.PetData;
        List<Tab_PetMount> mounts = DataInstance<Tab_PetMount>.Instance.ListData;
        int n = 0;
        for (int i = 0; i < mounts.Count; i++)
        {
            if (!petData.IsActiveMount(mounts[i].Id))
            {
                continue;
            }
            List<int> skills = mounts[i].BattleSkillList;
            // n counts the labels written so far; once every label is used, the remaining skills
            // are skipped.
            for (int j = 0; j < skills.Count && n < attrList.m_lstLabel.Count; j++)
            {
                int nLevel = petData.GetPetSkillLevel(skills[j]);
                // A negative skill id or level skips the skill without using up a label.
                if (skills[j] < 0 || nLevel < 0)
                {
                    continue;
                }
                // The row id is the base skill id plus the level: skill 5000 at level 3 reads row
                // 5003. When no row is found, the raw id is shown instead.
                Tab_PetBattleSkill skill = DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(skills[j] + nLevel);
                UIManager.SetLabel(attrList.m_lstLabel[n], (skill != null ? skill.Name : skills[j].ToString()) + " Lv." + nLevel);
                n++;
            }
        }
        // Clears the labels left over from an earlier, longer list.
        for (; n < attrList.m_lstLabel.Count; n++)
        {
            UIManager.SetLabel(attrList.m_lstLabel[n], string.Empty);
        }
    }
}
