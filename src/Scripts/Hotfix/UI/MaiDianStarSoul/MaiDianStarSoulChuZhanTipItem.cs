/*
 * One row of the deploy popup for a single suit. It shows the suit's name and icon, the passive
 * skill for its current level, and whether the suit is deployed. Init reads the table row and the
 * server data, then sets the skill and deploy state; the update event repeats those two steps. The
 * deploy and rest buttons send a suit request whose parameter is a slot index. That index comes
 * from ChuZhanIndex, which the parent popup sets, or from the suit's position in ActiveList.
 */
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

public class MaiDianStarSoulChuZhanTipItem : ComponentBase
{
    private GameObject m_curTitle;//当前选择的背景
    private GameObject m_chuZhanTitle;//出战的图标
    private UILabel m_name;//组件名称
    private UISprite m_chuZhanIcon;//出战时使用的图标
    private UISprite m_skillIcon;//技能图标
    private UIButton m_chuZhanBtn;//出战按钮
    private UIButton m_restBtn;//休息按钮
    private int m_suitId;//组件Id
    private Tab_MaiDianSuit m_curSuitTab;//组件的表格
    private int m_chuZhanIndex;//玩家选择默认出战的组件位置
    /// <summary>
    /// 玩家选择默认出战的组件位置
    /// </summary>
    public int ChuZhanIndex
    {
        get => m_chuZhanIndex;
        set => m_chuZhanIndex = value;
    }

    /// <summary>
    /// 组件Id
    /// </summary>
    public int SuitId
    {
        get => m_suitId;
    }
    MaiDianStarSoulData MaiDianStarSoulPanelData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData;
        }
    }

    /// <summary>
    /// Remembers whether the parent selected this row, so the highlight can come back once the suit
    /// is no longer deployed.
    /// </summary>
    private bool isCurSelect;
    /// <summary>
    /// True when the suit id is in ActiveList. A deployed row never shows the selection highlight.
    /// </summary>
    private bool m_isChuZhan;
    private void InitInspector()
    {
        AttributeList pAttrList = GetAttrList();
        List<GameObject> gameObjectList = pAttrList.m_lstGameObj;
        m_curTitle = gameObjectList[0];
        m_chuZhanTitle = gameObjectList[1];
        List<UILabel> uILabelList = pAttrList.m_lstLabel;
        m_name = uILabelList[0];
        List<UISprite> uISpriteList = pAttrList.m_lstSprite;
        m_chuZhanIcon = uISpriteList[0];
        m_skillIcon = uISpriteList[1];
        List<UIButton> uIButtonList = pAttrList.m_lstUIButton;
        // The skill button passes the skill icon's object to its handler. InitSkill sets that
        // object's name to the skill id.
        uIButtonList[0].onClick.Add(new EventDelegate(new EventDelegate.CallbackWithGO(OnSkillBtnClick), m_skillIcon.gameObject));
        m_chuZhanBtn = uIButtonList[1];
        m_chuZhanBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(OnChuZhanBtnClick)));
        m_restBtn = uIButtonList[2];
        m_restBtn.onClick.Add(new EventDelegate(new EventDelegate.Callback(OnRestBtnClick)));
    }
    public override void Awake()
    {
        InitInspector();
        // OnEnable is called directly so the update event is registered from Awake; OnDisable
        // unregisters it.
        OnEnable();
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_MaiDianStarSoulChuZhanUpdate, UpdatePanel);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MaiDianStarSoulChuZhanUpdate, UpdatePanel);
    }
    public void Init(int suitId)
    {
        m_suitId = suitId;
        Tab_MaiDianSuit tab = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(suitId);
        // With no table row for the id, nothing is filled in and m_curSuitTab stays unset.
        if (tab != null)
        {
            m_curSuitTab = tab;
            m_name.text = tab.Name;
            m_chuZhanIcon.spriteName = tab.NameiconSelect;
            UpdateSkill();
            UpdateChuZhanInfo();
        }

    }
    /// <summary>
    /// 更新技能信息
    /// </summary>
    private void UpdateSkill()
    {
        // Finds the server record with the same id. If there is none, the skill icon is left as it
        // was.
        for (int i = 0; i < MaiDianStarSoulPanelData.SuitList.Count; i ++)
        {
            if (MaiDianStarSoulPanelData.SuitList[i].Id == m_suitId)
            {
                InitSkill(MaiDianStarSoulPanelData.SuitList[i]);
                break;
            }
        }
    }

    /// <summary>
    /// 更新出战信息
    /// </summary>
    private void UpdateChuZhanInfo()
    {
        bool isCurAwake = false;
        for (int i = 0; i < MaiDianStarSoulPanelData.ActiveList.Count; i++)
        {
            if (MaiDianStarSoulPanelData.ActiveList[i] == m_suitId)
            {
                isCurAwake = true;
                break;
            }
        }
        m_isChuZhan = isCurAwake;
        m_chuZhanTitle.SetActive(isCurAwake);
        // A deployed row shows the rest button and hides the deploy button and the highlight.
        // Otherwise the deploy button shows and the highlight follows isCurSelect.
        if (isCurAwake)
        {
            m_curTitle.SetActive(false);
        }
        else
        {
            m_curTitle.SetActive(isCurSelect);
        }
        m_chuZhanBtn.gameObject.SetActive(!isCurAwake);
        m_restBtn.gameObject.SetActive(isCurAwake);
    }

    private void UpdatePanel()
    {
        UpdateSkill();
        UpdateChuZhanInfo();
    }
    /// <summary>
    /// 设置是否选中了当前组件
    /// </summary>
    /// <param name="isActive"></param>
    public void SetCurTitleActive(bool isActive)
    {
        isCurSelect = isActive;
        // The selection is stored even for a deployed row, so UpdateChuZhanInfo can restore it
        // later.
        if (m_isChuZhan)
        {
            m_curTitle.SetActive(false);
            return;
        }
        m_curTitle.SetActive(isActive);
    }

    /// <summary>
    /// 初始化技能
    /// </summary>
    /// <param name="suitData"></param>
    private void InitSkill(SMDMaiDianSuit suitData)
    {
        // Levels 0 and 1 both map to the first skill; any other level n maps to index n-1.
        // Example: level 3 reads SkillList[2].
        int level = suitData.Level == 0 ? 0 : suitData.Level - 1;
        int index = m_curSuitTab.SkillList[level];
        Tab_PassiveSkillBase tab = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(index);
        if (tab == null)
        {
            return;
        }
        UIManager.SetSkillIcon(m_skillIcon, tab.Icon);
        // Renaming the icon object to the skill id is what lets OnSkillBtnClick recover the id.
        m_skillIcon.name = tab.ID.ToString();
    }

    /// <summary>
    /// 点击了技能的icon
    /// </summary>
    /// <param name="go"></param>
    private void OnSkillBtnClick(GameObject go)
    {
        int skillId = -1;
        // If the icon name is not a number, because no skill was set, the click does nothing.
        if (!int.TryParse(go.name, out skillId))
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundID.GetMountWin);
        // The tip is placed in UIRoot-local space at the icon's position.
        Vector3 itemPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, itemPos, skillId, -1, 1, false);
    }
    /// <summary>
    /// 出战
    /// </summary>
    private void OnChuZhanBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundID.GetMountCtrl);
        CG_MaiDianSuit_Ask send = new CG_MaiDianSuit_Ask();
        send.MaiDian = AwakenSystemType.PulsePointSystem;
        send.Action = 3;
        send.SuitId = m_suitId;
        // The parameter is the slot index last pushed by the parent popup. It stays 0 until the
        // init event arrives.
        send.Param = m_chuZhanIndex;
        NetworkSystem.Instance.SendMessage(send);
    }

    /// <summary>
    /// 休息
    /// </summary>
    private void OnRestBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundID.GetMountCtrl);
        CG_MaiDianSuit_Ask send = new CG_MaiDianSuit_Ask();
        send.MaiDian = AwakenSystemType.PulsePointSystem;
        send.Action = 4;
        send.SuitId = m_suitId;
        // Starts from ChuZhanIndex and replaces it with the suit's position in ActiveList.
        // Example: ActiveList {7, 12} and suit 12 sends 1.
        int index = m_chuZhanIndex;
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData.ActiveList.Count; i ++)
        {
            if (m_suitId == GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData.ActiveList[i])
            {
                index = i;
                break;
            }
        }
        send.Param = index;
        NetworkSystem.Instance.SendMessage(send);
    }

}
