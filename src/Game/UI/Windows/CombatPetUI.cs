using System.Collections.Generic;
using Shark;
using UnityEngine;

// Window class registered by UIManager; its own logic is not part of this hotfix.
// It creates the skill slots of the selected war pet (the first one when none is selected), one per Tab_WarPetSkillLimit
// row from its "SkillGrid/WarPetSkillItem" template, and its skill panels on its "WarPetSkillLearnPanel" and
// "WarPetSkillLevelUpPanel" children, hidden: an empty slot shows the learn panel, a learnt one the level-up panel.
// While enabled, the slots follow the server's answers about the skills.
public class CombatPetUI : ComponentBase
{
    private WarPetSkillLearnPanel m_LearnPanel;
    private WarPetSkillLevelUpPanel m_LevelUpPanel;
    private readonly List<WarPetSkillItem> m_SkillItems = new List<WarPetSkillItem>();

    private WarPetData WarPetData
    {
        get { return GameManager.gameManager.PlayerDataPool.WarPetData; }
    }

    public override void Awake()
    {
        m_LearnPanel = CheckAndAddComp<WarPetSkillLearnPanel>(transform.Find("WarPetSkillLearnPanel").gameObject, true);
        m_LearnPanel.gameObject.SetActive(false);
        m_LevelUpPanel = CheckAndAddComp<WarPetSkillLevelUpPanel>(transform.Find("WarPetSkillLevelUpPanel").gameObject, true);
        m_LevelUpPanel.gameObject.SetActive(false);
        if (WarPetData.GetWarPetUnitByGuid(WarPetData.SelectId) == null && WarPetData.WarPetList.Count > 0)
        {
            WarPetData.SelectId = WarPetData.WarPetList[0].Guid;
        }
        InitSkillItems(WarPetData.SelectId);
        OnEnable();
    }

    // a skill learnt, levelled up or forgotten: the slots follow
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_RedPoint_WarPetTab, UpdateSkillItems);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RedPoint_WarPetTab, UpdateSkillItems);
    }

    // every slot's object is made before any slot is initialised: Init names the slot's icons after its index
    private void InitSkillItems(long guid)
    {
        List<SMDWarPetSkillData> skills = WarPetData.GetWarPetSkillData(guid);
        if (skills == null)
        {
            return;
        }
        int nCount = DataInstance<Tab_WarPetSkillLimit>.Instance.ListData.Count;
        GameObject template = transform.Find("SkillGrid/WarPetSkillItem").gameObject;
        for (int i = 0; i < nCount; i++)
        {
            UITool.GetOrCreateGo(i, template.transform.parent, template);
        }
        for (int i = 0; i < nCount; i++)
        {
            WarPetSkillItem item = CheckAndAddComp<WarPetSkillItem>(template.transform.parent.GetChild(i).gameObject, true);
            item.Init(i);
            UIEventListener.Get(item.addIcon).onClick = OnEmptySlotClick;
            UIEventListener.Get(item.skillIcon.gameObject).onClick = OnSkillSlotClick;
            m_SkillItems.Add(item);
        }
        UpdateSkillItems();
    }

    private void UpdateSkillItems()
    {
        long guid = WarPetData.SelectId;
        List<SMDWarPetSkillData> skills = WarPetData.GetWarPetSkillData(guid);
        List<Tab_WarPetSkillLimit> limits = DataInstance<Tab_WarPetSkillLimit>.Instance.ListData;
        for (int i = 0; i < m_SkillItems.Count && skills != null; i++)
        {
            WarPetSkillItem item = m_SkillItems[i];
            int index = i;
            SMDWarPetSkillData skill = skills.Find(s => s.Component == index);
            if (skill != null)
            {
                item.SetUnLock(skill, guid);
            }
            else if (WarPetData.GetWarPetLevelByGuid(guid) >= limits[i].LimitLevel)
            {
                item.SetCanUnLock();
            }
            else
            {
                item.SetLock(limits[i]);
            }
        }
    }

    // the slot's icons are named after its index
    private void OnEmptySlotClick(GameObject go)
    {
        m_LearnPanel.gameObject.SetActive(true);
        m_LearnPanel.InitSkillItems(WarPetData.SelectId, int.Parse(go.name));
    }

    private void OnSkillSlotClick(GameObject go)
    {
        m_LevelUpPanel.gameObject.SetActive(true);
        m_LevelUpPanel.Init(WarPetData.SelectId, int.Parse(go.name));
    }
}
