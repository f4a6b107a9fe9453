/*
 * Shows one skill slot of a war pet with its current level description, next level description and
 * the items needed to level it up, and sends level-up and forget requests for it. Init stores the
 * pet guid and slot index and calls UpdatePanel, which reads the slot's level and skill id from
 * the pet data and switches between a max-level layout and an upgrade layout. While registered for
 * Event_UpdateSkillLevelUp the panel refreshes on it and plays effects. Forgetting goes through a
 * confirm panel whose toggle decides whether yuanbao is used.
 */
using System;
using System.Text;
using Shark;
using UnityEngine;
using Games.Item;
using Games.GlobeDefine;

/// <summary>
/// 战宠技能升级界面
/// </summary>
public class WarPetSkillLevelUpPanel : ComponentBase
{
    private WarPetData WarPetData
    {
        get { return GameManager.gameManager.PlayerDataPool.WarPetData; }
    }
    
    UISprite m_SkillIcon;
    UILabel m_SkillName;
    //当前等级描述/已满级描述
    UILabel m_CurSkillDesc;
    //强化后描述
    UILabel m_NextSkillDesc;
    GameObject m_SquareItem;

    GameObject m_CanNotLevelBtn;

    GameObject m_MaxIcon;
    GameObject m_Desc2; // 强化后描述

    GameObject m_ForgetPanel;
    GameObject m_UseGoldState;

    GameObject m_LevelUpBtn;
    GameObject m_ItemBg;
    GameObject m_Title;

    UIGrid m_ItemGrid;

    long CurSelectWarPetIdGuid;
    int CurSkillIndex;
    int CurSkillTabId;
    
    private int m_BitNum; // 物品数量的倍数
    /// <summary>
    /// Attribute list indexes follow the prefab order; buttons 2 and 4 both close the forget
    /// confirm panel.
    /// </summary>
    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_SkillIcon = attrList.m_lstGameObj[0].GetComponent<UISprite>();
        m_SkillName = attrList.m_lstGameObj[1].GetComponent<UILabel>();
        m_CurSkillDesc = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_NextSkillDesc = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_SquareItem = attrList.m_lstGameObj[4];
        m_ItemGrid = m_SquareItem.transform.parent.GetComponent<UIGrid>();
        m_CanNotLevelBtn = attrList.m_lstGameObj[5];
        m_MaxIcon = attrList.m_lstGameObj[6];
        m_Desc2 = attrList.m_lstGameObj[8];
        m_ForgetPanel = attrList.m_lstGameObj[9];
        m_UseGoldState = attrList.m_lstGameObj[10];
        m_LevelUpBtn = attrList.m_lstGameObj[11];
        m_ItemBg = attrList.m_lstGameObj[12];
        m_Title = attrList.m_lstGameObj[13];

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnSkillLevelUpClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnForgetBtnClick));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnForgetBtnCloseClick));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(UseGoldClick));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnForgetBtnCloseClick));
        attrList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnForgetOkBtnClick));
        
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11000);
        // Awake also calls OnEnable, which registers the update listener that OnDisable removes
        // along with any "jnpy" effects.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSkillLevelUp, UpdatePanelEvent);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSkillLevelUp, UpdatePanelEvent);
        EffectManager.Instance.RemoveByGroupName("jnpy");
    }

    public void Init(long guid, int index)
    {
        CurSelectWarPetIdGuid = guid;
        CurSkillIndex = index;
        UpdatePanel();
    }

    /// <summary>
    /// Skipped while the panel is hidden; the guid and index must already be set by Init, since the
    /// slot is read from them.
    /// </summary>
    public void UpdatePanel()
    {
        if (gameObject.activeSelf == false)
        {
            return;
        }
        // 技能等级
        int skillLevel = WarPetData.GetWarPetSkillLevelByIndex(CurSelectWarPetIdGuid, CurSkillIndex);
        int skillTabId = WarPetData.GetWarPetSkillTabIdByIndex(CurSelectWarPetIdGuid, CurSkillIndex);
        // Stored so the level-up and forget requests name this skill.
        CurSkillTabId = skillTabId;
        Tab_WarPetSkill tabLevelUp = DataInstance<Tab_WarPetSkill>.Instance.GetDataById(skillTabId);
        UIManager.SetSkillIcon(m_SkillIcon, tabLevelUp.Icon, 0);

        StringBuilder sb0 = MyStrBuilder.Get();
        sb0.Append(tabLevelUp.Name);
        sb0.Append("  Lv.");
        sb0.Append(skillLevel);
        string str0 = sb0.ToString();
        MyStrBuilder.Recycle(sb0);
        UIManager.SetLabel(m_SkillName, str0);

        // Reset first so that only the branches below decide whether the disabled button shows.
        m_CanNotLevelBtn.SetActive(false);
        
        // 满级
        if (skillLevel >= tabLevelUp.MaxLevel)
        {
            m_MaxIcon.SetActive(true);
            m_Desc2.SetActive(false);
            m_ItemGrid.gameObject.SetActive(false);
            m_CanNotLevelBtn.SetActive(true);

            m_LevelUpBtn.SetActive(false);
            m_ItemBg.SetActive(false);
            m_Title.SetActive(false);
        }
        else
        {

            m_MaxIcon.SetActive(false);
            m_Desc2.SetActive(true);
            m_ItemGrid.gameObject.SetActive(true);
            m_LevelUpBtn.SetActive(true);
            m_ItemBg.SetActive(true);
            m_Title.SetActive(true);

            // 升级描述
            Tab_WarPetSkillLevelUp  dataLevelUp = DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(skillTabId * 1000 + skillLevel + 1);

            UpdateCostItemCount(dataLevelUp);

            //比较拥有的数量和消耗的数量
            bool isEnoughLevelUpCost = WarPetData.IsEnoughLevelUpSkillCostItem(dataLevelUp);

            // One of the level-up button and its disabled form shows, depending on whether the
            // backpack covers every cost.
            m_LevelUpBtn.SetActive(isEnoughLevelUpCost);
            m_CanNotLevelBtn.SetActive(!isEnoughLevelUpCost);

            int paramNum = 0;
            // Only parameters that are not -1 are counted, and that many entries from the start of
            // the list fill the description; a count outside 1 to 3 leaves it empty.
            for (int i = 0; i < dataLevelUp.DescParamList.Count; i++)
            {
                if (dataLevelUp.DescParamList[i] != -1)
                {
                    ++paramNum;
                }
            }
            string nextLevelDesc = "";
            switch (paramNum)
            {
                case 1:
                    nextLevelDesc = StrDictionary.GetClientDictionaryString(tabLevelUp.SkillDesc, dataLevelUp.DescParamList[0]);
                    break;
                case 2:
                    nextLevelDesc = StrDictionary.GetClientDictionaryString(tabLevelUp.SkillDesc, dataLevelUp.DescParamList[0], dataLevelUp.DescParamList[1]);
                    break;
                case 3:
                    nextLevelDesc = StrDictionary.GetClientDictionaryString(tabLevelUp.SkillDesc, dataLevelUp.DescParamList[0], dataLevelUp.DescParamList[1], dataLevelUp.DescParamList[2]);
                    break;
            }
            UIManager.SetLabel(m_NextSkillDesc, nextLevelDesc);
        }
        // 当前等级描述

        Tab_WarPetSkillLevelUp  dataLevelUp1 = DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(skillTabId * 1000 + skillLevel);
        int paramNum1 = 0;
        for (int i = 0; i < dataLevelUp1.DescParamList.Count; i++)
        {
            if (dataLevelUp1.DescParamList[i] != -1)
            {
                ++paramNum1;
            }
        }
        string curLevelDesc = "";
        switch (paramNum1)
        {
            case 1:
                curLevelDesc = StrDictionary.GetClientDictionaryString(tabLevelUp.SkillDesc, dataLevelUp1.DescParamList[0]);
                break;
            case 2:
                curLevelDesc = StrDictionary.GetClientDictionaryString(tabLevelUp.SkillDesc, dataLevelUp1.DescParamList[0], dataLevelUp1.DescParamList[1]);
                break;
            case 3:
                curLevelDesc = StrDictionary.GetClientDictionaryString(tabLevelUp.SkillDesc, dataLevelUp1.DescParamList[0], dataLevelUp1.DescParamList[1], dataLevelUp1.DescParamList[2]);
                break;
        }
        UIManager.SetLabel(m_CurSkillDesc, curLevelDesc);
    }

    /// <summary>
    /// 更新升级消耗的物品
    /// </summary>
    /// <param name="vLevelUp"></param>
    private void UpdateCostItemCount(Tab_WarPetSkillLevelUp vLevelUp)
    {
        if (null == vLevelUp || null == m_ItemGrid)
        {
            return;
        }
        // CostItemIdList and CostItemNumList are read in parallel by index; entries with a
        // negative id or a count of zero or less are skipped, activeNum packs shown entries into
        // the first slots, and slots past it are hidden.
        int activeNum = 0;
        for (int i = 0; i < vLevelUp.CostItemIdList.Count; i++)
        {
            int itemId = vLevelUp.CostItemIdList[i];
            int costCount = vLevelUp.CostItemNumList[i];
            if (itemId >= 0 && costCount > 0)
            {
                GameObject go = UITool.GetOrCreateGo(activeNum, m_ItemGrid.transform, m_SquareItem);
                UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(go);
                int itemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
                CItem item = new CItem();
                item.ItemId = itemId;
                item.ItemCount = itemCount;
                itemCtrl.SetNeedCount(costCount, (itemCount < costCount));
                itemCtrl.ChangeItem(item, m_BitNum); // 设置成只读
                itemCtrl.SetBtnOnClickNoneBtn();
                activeNum += 1;
            }
        }
        UITool.SetChildActiveFalse(activeNum, m_ItemGrid.transform);
        m_ItemGrid.Reposition();
    }

    /// <summary>
    /// Runs on Event_UpdateSkillLevelUp: refreshes the panel, then, if it is still shown, plays the
    /// upgrade effect on the skill icon and the item use effect on every cost slot.
    /// </summary>
    public void UpdatePanelEvent()
    {
        UpdatePanel();

        if (gameObject.activeSelf)
        {
            //播放技能升级的特效
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_ZC_jnpy_01", m_SkillIcon.gameObject, 0, "jnpy", 1000, null, false);
            //播放所有技能消耗道具的使用特效
            for (int i = 0; i < m_ItemGrid.transform.childCount; i++)
            {
                Transform childTrans = m_ItemGrid.transform.GetChild(i);
                if (childTrans != null)
                {
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", childTrans.gameObject, 0, "djshiyong", 1000, null, false);
                }
            }
            
        }
    }

    public void OnSkillLevelUpClick()
    {
        // Upgrading is refused with a tip while this pet is the one the main player is showing;
        // unlike the learn panel, this panel stays open after sending.
        if (Singleton<ObjManager>.GetInstance().MainPlayer.ShowWarPetId == CurSelectWarPetIdGuid)
        {
            MessageTipManager.ShowTips(30008089);
            return;
        }
        CG_WarPetSkillLevelUp msg = new CG_WarPetSkillLevelUp();
        msg.Guid = CurSelectWarPetIdGuid;
        msg.SkillId = CurSkillTabId;
        msg.Component = CurSkillIndex;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void OnForgetBtnClick()
    {
        // Forgetting is refused the same way for the shown pet, so the confirm panel never opens
        // for it.
        if (Singleton<ObjManager>.GetInstance().MainPlayer.ShowWarPetId == CurSelectWarPetIdGuid)
        {
            MessageTipManager.ShowTips(30008110);
            return;
        }
        m_ForgetPanel.SetActive(true);
    }

    public void OnForgetBtnCloseClick()
    {
        GameManager.Instance.SoundManager.PlaySoundEffect(22002, 1f);
        m_ForgetPanel.SetActive(false);
    }

    public void UseGoldClick()
    {
        // Toggles the yuanbao checkmark and mirrors its state in IsUseGold, which the confirm step
        // reads.
        m_UseGoldState.SetActive(!m_UseGoldState.activeSelf);
        IsUseGold = m_UseGoldState.activeSelf;
    }

    public void OnForgetOkBtnClick()
    {
        if (IsUseGold)
        {
            long vBindingYuanbao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao();
            long vYuanbao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
            // The request is blocked only when both bound and unbound yuanbao are under 200;
            // holding 200 of either lets it through.
            if (vBindingYuanbao < 200 && vYuanbao < 200)
            {
                MessageTipManager.ShowTips(3103);
                return;
            }
        }
        
        CG_WarPetSkillForget msg = new CG_WarPetSkillForget();
        msg.Guid = CurSelectWarPetIdGuid;
        msg.SkillId = CurSkillTabId;
        msg.IsBindYuanBao = IsUseGold;
        NetworkSystem.Instance.SendMessage(msg);
        m_ForgetPanel.SetActive(false);
        // Both the confirm panel and this panel close as soon as the request is sent.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Starts false and changes only through UseGoldClick, so the choice carries over when the
    /// panel is shown again.
    /// </summary>
    private bool IsUseGold;
}
