/*
 * Builds and drives a window that lists the equipment worn by every combat pet in
 * WarPetData.WarPetList, and lets the player either strengthen the selected piece, paid from the
 * shared EquipStrengthenScore, or raise its star level, paid with backpack items. Awake binds
 * widgets by index, registers three events, fills the list and picks a first selection. Clicking a
 * row sets m_curSelectEquipGuid and m_curSelectEquipData, then refills whichever sub-panel
 * m_curPanelIndex names. The buttons send CG_StrengthenLevelUp with Type 1 or 2, and the success
 * event refreshes the data in place, plays effects and, while auto strengthening is on, sends the
 * next request. Both level tables are keyed by Component * 1000 + level, and the frame Update
 * animates the exp bar from nOldExp toward nNewExp.
 */
using System.Collections.Generic;
using System.Text;
using DG.Tweening;
using Shark;
using UnityEngine;

public class CombatPetEquipStrengthenPanelLogic : ComponentBase
{

    /// <summary>
    /// Group name passed with every effect this panel creates, so that OnDestroy can remove all of
    /// them with one RemoveByGroupName call.
    /// </summary>
    static string EFFECTGROUPNAME = "WarPetStrengthenPnaelEffect";

    private UIGrid m_grid;
    /// <summary>
    /// Parent of the list rows. SetShowEquip names each child with its equipment Guid, and the
    /// lookups in UpdatePanel, UpdatePanelAfterSuccess and OnShowEquipItemClick read that name
    /// back.
    /// </summary>
    private Transform m_gridTr;
    /// <summary>
    /// Template cloned under m_gridTr whenever the list holds more items than there are children.
    /// Rows that already exist are reused, and nothing in this class destroys them.
    /// </summary>
    private GameObject m_equipPrefab;
    private GameObject m_noEquipTip;
    private GameObject m_strengthenBtnList;
    private GameObject m_starUpgradeBtnList;
    private GameObject m_strengthenPanel;
    private GameObject m_starUpgradePanel;

    private CombatPetItemCtrl m_strengthenPanelShowEquipItem;
    private UIProgressBar m_strengthenProgressBar;
    private GameObject m_strengthenCurAttrPanel;
    private GameObject m_strengthenNextAttrPanel;
    private GameObject m_strengthenLevelPanel;
    private GameObject m_strengthenMaxLevel;
    private GameObject m_StarUpgradeLeftEquipItemRoot;
    private GameObject m_StarUpgradeRighttEquipItemRoot;
    private CombatPetItemCtrl m_StarUpgradeLeftEquipItem;
    private CombatPetItemCtrl m_StarUpgradeRighttEquipItem;
    private GameObject m_StarUpgradeMaxLevel;
    private UIItemCtrl m_StarUpgradeLeftCostItem;
    private UIItemCtrl m_StarUpgradeRightCostItem;
    private UIItemCtrl m_StarUpgradeThirdCostItem;
    private GameObject m_starUpgradeCostItemShow;
    private GameObject m_cancleAutoLevelUpBtnGo;
    private GameObject m_autoLevelUpBtnGo;

    private GameObject m_noEquipPanel;
    private GameObject m_strengthenBtnRoot;
    private GameObject m_starUpgradeBtnRoot;
    private GameObject m_strengthenEquipEffectRoot;
    private GameObject m_starUpgradeEquipEffectRoot;

    private GameObject m_strengthenRedPoint;
    private GameObject m_starUpgradeRedPoint;

    private GameObject m_expEffectRoot;
    private GameObject m_jinDuTiaoEffect;

    private UILabel m_panelTitle;
    private UILabel m_panelTips;
    private UILabel m_progressBarShowNum;
    private UILabel m_strengthenCostMoney;
    private UILabel m_starUpgradeLeftCostItemNum;
    private UILabel m_starUpgradeRightCostItemNum;
    private UILabel m_starUpgradeThirdCostItemNum;
    private UILabel m_strengthenCurLevel;
    private UILabel m_strengthenNextLevel;

    /// <summary>
    /// Attribute rows have three label slots each. Config attributes past the third are not shown,
    /// and slots past the config list's length keep whatever they showed before.
    /// </summary>
    private UILabel[] m_strengthenCurAttrDescList = new UILabel[3];
    private UILabel[] m_strengthenCurAttrValueList = new UILabel[3];
    private UILabel[] m_strengthenNextAttrDescList = new UILabel[3];
    private UILabel[] m_strengthenNextAttrValueList = new UILabel[3];

    private UILabel[] m_starUpgradeMaxAttrDescList = new UILabel[3];
    private UILabel[] m_starUpgradeMaxAttrValueList = new UILabel[3];

    private UIButton m_levelUpBtn;
    private UIButton m_autoLevelUpBtn;
    private UIButton m_starUpGradeBtn;

    private UIScrollView m_equipListScrollView;

    /// <summary>
    /// Guid of the row last clicked, starting at -1. OnShowEquipItemClick uses it to ignore repeat
    /// clicks, and both send paths copy it into EquipGuid.
    /// </summary>
    private long m_curSelectEquipGuid = -1;
    /// <summary>
    /// Also decides which label text and which red-point rule SetShowEquip applies to every row.
    /// </summary>
    private int m_curPanelIndex = 1;//1 强化 2 升星

    /// <summary>
    /// Points at the entry in m_showEquipList with the selected Guid. Each rebuild re-points it by
    /// matching Guid, so that the Contains checks against m_equipedList see the current objects.
    /// </summary>
    private SMDWarPetEquipData m_curSelectEquipData = null;

    /// <summary>
    /// m_equipedList is the flattened EquipedList of every war pet. m_showEquipList holds the same
    /// entries in display order, sorted by SortEquipItem except after UpdatePanelAfterSuccess.
    /// </summary>
    private List<SMDWarPetEquipData> m_showEquipList = new List<SMDWarPetEquipData>();
    private List<SMDWarPetEquipData> m_equipedList = new List<SMDWarPetEquipData>();

    /// <summary>
    /// Starts false so that the automatic selection made while the list is first filled plays no
    /// click sound. The first call to OnShowEquipItemClick sets it to true.
    /// </summary>
    private bool m_canplayListItemSound = false;

    /// <summary>
    /// Read from GameManager's player data pool on every access, so each use sees the latest
    /// server-fed state.
    /// </summary>
    private WarPetData WarPetData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WarPetData;
        }
    }
    private Games.Item.CItemContainer BackPack
    {
        get { return GameManager.gameManager.PlayerDataPool.BackPack; }
    }

    /// <summary>
    /// Binds every widget by its position in the GameObject, UILabel and UIButton lists from
    /// GetAttrList. Each index must match the order of those lists, because a shifted entry binds
    /// the wrong object without any check here.
    /// </summary>
    void InitInspector()
    {
        AttributeList allAttributeInList = GetAttrList();
        List<GameObject> gos = allAttributeInList.m_lstGameObj;
        List<UILabel> labels = allAttributeInList.m_lstLabel;
        List<UIButton> btns = allAttributeInList.m_lstUIButton;

        m_grid = gos[0].GetComponent<UIGrid>();
        m_gridTr = m_grid.transform;

        m_equipPrefab = gos[1];

        m_noEquipTip = gos[2];
        m_strengthenBtnList = gos[3];
        m_starUpgradeBtnList = gos[4];
        m_strengthenPanel = gos[5];
        m_starUpgradePanel = gos[6];

        m_strengthenPanelShowEquipItem = CheckAndAddComp<CombatPetItemCtrl>(gos[7]);
        m_strengthenProgressBar = gos[8].GetComponent<UIProgressBar>();
        m_strengthenCurAttrPanel = gos[9];
        m_strengthenNextAttrPanel = gos[10];
        m_strengthenLevelPanel = gos[11];
        m_strengthenMaxLevel = gos[12];
        m_StarUpgradeLeftEquipItemRoot = gos[13];
        m_StarUpgradeRighttEquipItemRoot = gos[14];
        m_StarUpgradeLeftEquipItem = CheckAndAddComp<CombatPetItemCtrl>(gos[15]);
        m_StarUpgradeRighttEquipItem = CheckAndAddComp<CombatPetItemCtrl>(gos[16]);
        m_StarUpgradeMaxLevel = gos[17];
        m_StarUpgradeLeftCostItem = CheckAndAddComp<UIItemCtrl>(gos[18]);
        m_StarUpgradeRightCostItem = CheckAndAddComp<UIItemCtrl>(gos[19]);
        m_starUpgradeCostItemShow = gos[20];
        m_cancleAutoLevelUpBtnGo = gos[21];
        m_autoLevelUpBtnGo = gos[22];

        m_noEquipPanel = gos[23];
        m_strengthenBtnRoot = gos[24];
        m_starUpgradeBtnRoot = gos[25];
        m_strengthenEquipEffectRoot = gos[26];
        m_starUpgradeEquipEffectRoot = gos[27];

        m_strengthenRedPoint = gos[28];
        m_starUpgradeRedPoint = gos[29];

        m_expEffectRoot = gos[30];

        m_equipListScrollView = gos[31].GetComponent<UIScrollView>();

        m_jinDuTiaoEffect = gos[32];
        m_StarUpgradeThirdCostItem = CheckAndAddComp<UIItemCtrl>(gos[33]);

        m_panelTitle = labels[0];
        m_panelTips = labels[1];
        m_progressBarShowNum = labels[2];
        m_strengthenCostMoney = labels[3];
        m_strengthenCurAttrDescList[0] = labels[4];
        m_strengthenCurAttrDescList[1] = labels[5];
        m_strengthenCurAttrDescList[2] = labels[6];
        m_strengthenCurAttrValueList[0] = labels[7];
        m_strengthenCurAttrValueList[1] = labels[8];
        m_strengthenCurAttrValueList[2] = labels[9];
        m_strengthenNextAttrDescList[0] = labels[10];
        m_strengthenNextAttrDescList[1] = labels[11];
        m_strengthenNextAttrDescList[2] = labels[12];
        m_strengthenNextAttrValueList[0] = labels[13];
        m_strengthenNextAttrValueList[1] = labels[14];
        m_strengthenNextAttrValueList[2] = labels[15];
        m_starUpgradeMaxAttrDescList[0] = labels[16];
        m_starUpgradeMaxAttrDescList[1] = labels[17];
        m_starUpgradeMaxAttrDescList[2] = labels[18];
        m_starUpgradeMaxAttrValueList[0] = labels[19];
        m_starUpgradeMaxAttrValueList[1] = labels[20];
        m_starUpgradeMaxAttrValueList[2] = labels[21];
        m_starUpgradeLeftCostItemNum = labels[22];
        m_starUpgradeRightCostItemNum = labels[23];
        m_strengthenCurLevel = labels[24];
        m_strengthenNextLevel = labels[25];
        m_starUpgradeThirdCostItemNum = labels[26];

        // Button slots: 0 closes the window, 1 and 2 switch tabs, 3 strengthens once, 4 starts
        // auto strengthening, 6 cancels it.
        btns[0].onClick.Add(new EventDelegate(OnCloseBtnClick));

        btns[1].onClick.Add(new EventDelegate(OnStrengthenListSelectBtnClick));
        btns[2].onClick.Add(new EventDelegate(OnStarUpgradeListSelectBtnClick));

        m_levelUpBtn = btns[3];
        m_levelUpBtn.onClick.Add(new EventDelegate(OnStrengthenBtnClick));
        m_autoLevelUpBtn = btns[4];
        m_autoLevelUpBtn.onClick.Add(new EventDelegate(OnAutoStrengthenBtnClick));

        m_starUpGradeBtn = btns[5];
        m_starUpGradeBtn.onClick.Add(new EventDelegate(OnStarUpgradeBtnClick));

        btns[6].onClick.Add(new EventDelegate(OnAutoStrengthenCancleBtnClick));
    }

    /// <summary>
    /// Computed once in Awake from item show type 13002 and passed to ChangeItem for all three
    /// star-upgrade cost slots.
    /// </summary>
    int bitNum = 0;
    /// <summary>
    /// The order matters. Widgets must be bound before OnEnable, InitPanel and CheckRedPoint touch
    /// them, and OnEnable is called directly here to register the event handlers. The frame timer
    /// is requested last.
    /// </summary>
    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(13002);
        InitInspector();
        OnEnable();
        InitPanel();
        CheckRedPoint();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// True while auto strengthening runs. Each success event then calls ConfirmLevelUp again,
    /// until CanLevelUp fails or a cancel path calls OnCancleAutoLevelUp.
    /// </summary>
    bool bIsAuto = false;
    /// <summary>
    /// Subscribes the success, open-star-tab and red-point events. OnDisable must unregister the
    /// same three with matching generic signatures, or the handlers stay subscribed.
    /// </summary>
    public override void OnEnable()
    {
        // The success event carries a type, where 1 means strengthen and 2 means star upgrade, and
        // a flag saying whether the strengthen level rose.
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_CombatPetEquipStrengthenOrStarUpgradeSuccess, OnStrengthenOrStarUpgradeSucess);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenComatPetStarUpgradePanel, OnOpenStarUpgradePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RedPoint_WarPetTab, CheckRedPoint);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_CombatPetEquipStrengthenOrStarUpgradeSuccess, OnStrengthenOrStarUpgradeSucess);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenComatPetStarUpgradePanel, OnOpenStarUpgradePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RedPoint_WarPetTab, CheckRedPoint);
    }

    /// <summary>
    /// Removes this panel's effects. If auto strengthening is still on, it is switched off through
    /// the cancel path, with IsOnclickCancleBtn set.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        EffectManager.Instance.RemoveByGroupName(EFFECTGROUPNAME);
        if (bIsAuto)
        {
            IsOnclickCancleBtn = true;
            OnCancleAutoLevelUp();
        }
    }

    /// <summary>
    /// Switches to the star tab when an event asks for it. Unlike OnStarUpgradeListSelectBtnClick,
    /// it plays no sound and does not touch bIsAuto.
    /// </summary>
    private void OnOpenStarUpgradePanel()
    {
        if (m_curPanelIndex == 2)
        {
            return;
        }

        m_curPanelIndex = 2;
        m_panelTitle.text = StrDictionary.GetClientDictionaryString(30010022);
        SetSelectBtnState(m_strengthenBtnList, false);
        SetSelectBtnState(m_starUpgradeBtnList, true);


        if (m_curSelectEquipData == null)
        {
            m_noEquipPanel.SetActive(true);
            m_panelTips.gameObject.SetActive(false);
            m_strengthenPanel.SetActive(false);
            m_starUpgradePanel.SetActive(false);
        }
        else
        {
            m_noEquipPanel.SetActive(false);
            m_panelTips.gameObject.SetActive(true);
            m_strengthenPanel.SetActive(false);
            m_starUpgradePanel.SetActive(true);
            SetStarUpgradePanelInfo();
        }

        // Rebuilds the rows after the tab index changes, because SetShowEquip picks the level
        // label and red-point rule from m_curPanelIndex.
        UpdatePanelData();
    }

    /// <summary>
    /// First fill: collects the worn equipment from every pet, sorts it, and hands off to
    /// UpdatePanel for the rows and the initial selection.
    /// </summary>
    void InitPanel()
    {
        m_panelTips.text = StrDictionary.GetClientDictionaryString(30010024);
        m_showEquipList.Clear();
        m_equipedList.Clear();
        for (int i = 0; i < WarPetData.WarPetList.Count; i++)
        {
            m_equipedList.AddRange(WarPetData.WarPetList[i].EquipedList);
        }
        m_showEquipList.AddRange(m_equipedList);

        //排序，等级，品质，部位
        m_showEquipList.Sort(SortEquipItem);
        // The empty-list tip is shown only when no pet wears any equipment.
        m_noEquipTip.SetActive(m_showEquipList.Count <= 0);

        UpdatePanel();
    }

    /// <summary>
    /// Creates or reuses one row per entry, then selects a row. That row is the one whose name
    /// matches PlayerDataPool.WarPetEquipCurSelectEquipGuid if that value is positive, otherwise
    /// the first child. The else branches then set the title, the tab buttons and the visible
    /// sub-panel for the current tab.
    /// </summary>
    void UpdatePanel()
    {
        for (int i = 0; i < m_showEquipList.Count; i++)
        {
            // The list grew past the existing children, so a new row is cloned. Children beyond
            // the list count are left untouched by this loop.
            if (i > m_gridTr.childCount - 1)
            {
                GameObject equipGo = GameObject.Instantiate(m_equipPrefab, m_gridTr);
                SetShowEquip(equipGo, m_showEquipList[i]);
            }
            else
            {
                SetShowEquip(m_gridTr.GetChild(i).gameObject, m_showEquipList[i]);
            }
        }
        m_grid.Reposition();
        bool isHasShowEquip = m_showEquipList.Count > 0;

        if (isHasShowEquip)
        {
            if (GameManager.gameManager.PlayerDataPool.WarPetEquipCurSelectEquipGuid > 0)
            {
                // If no child's name matches the requested Guid, tempIndex stays 0 and the first
                // row is selected.
                int tempIndex = 0;
                long temp = 0;
                for (int i = 0; i < m_gridTr.childCount; i++)
                {
                    if (long.TryParse(m_gridTr.GetChild(i).name, out temp))
                    {
                        if (temp == GameManager.gameManager.PlayerDataPool.WarPetEquipCurSelectEquipGuid)
                        {
                            tempIndex = i;
                            break;
                        }
                    }
                }
                OnShowEquipItemClick(m_gridTr.GetChild(tempIndex).gameObject);
                // MoveScroll takes a one-based row number. For example, the sixth row found at
                // index 5 is passed as 6.
                MoveScroll(tempIndex + 1);
                // Consumes the preselection, so it applies to only one fill.
                GameManager.gameManager.PlayerDataPool.WarPetEquipCurSelectEquipGuid = -1;
            }
            else
            {
                OnShowEquipItemClick(m_gridTr.GetChild(0).gameObject);
            }

            

            m_noEquipPanel.SetActive(false);
        }
        else
        {
            m_noEquipPanel.SetActive(true);
            m_panelTips.gameObject.SetActive(false);
        }

        // The sub-panels are switched only when equipment exists. With an empty list, the earlier
        // else branch has already shown m_noEquipPanel.
        if (m_curPanelIndex == 1)
        {
            m_panelTitle.text = StrDictionary.GetClientDictionaryString(30010003);
            SetSelectBtnState(m_strengthenBtnList, true);
            SetSelectBtnState(m_starUpgradeBtnList, false);
            if (isHasShowEquip)
            {
                m_strengthenPanel.SetActive(true);
                m_starUpgradePanel.SetActive(false);
                m_panelTips.gameObject.SetActive(false);
            }
        }
        else if (m_curPanelIndex == 2)
        {
            m_panelTitle.text = StrDictionary.GetClientDictionaryString(30010022);
            SetSelectBtnState(m_strengthenBtnList, false);
            SetSelectBtnState(m_starUpgradeBtnList, true);
            if (isHasShowEquip)
            {
                m_strengthenPanel.SetActive(false);
                m_starUpgradePanel.SetActive(true);
                m_panelTips.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Height of one list row in panel units, used by MoveScroll. TagPos is a field, so when
    /// MoveScroll's condition fails it reuses the last offset, starting at 0.
    /// </summary>
    float m_tagHight = 102;
    float TagPos = 0;

    /// <summary>
    /// Rows 1 to 4 need no scrolling. For later rows, when the visible bottom (view height minus
    /// clipOffset.y) lies above that row's bottom (index * 102), TagPos becomes view height - index
    /// * 102. For example, a view of 400 with offset 0 and index 6 gives TagPos -212, clipOffset
    /// (0, -212) and a panel y of 205.
    /// </summary>
    void MoveScroll(int index)
    {
        if (index < 5)
        {
            return;
        }
        if (m_equipListScrollView.gameObject.GetComponent<UIPanel>() !=null)
        {
            if ((m_equipListScrollView.gameObject.GetComponent<UIPanel>().GetViewSize().y - m_equipListScrollView.gameObject.GetComponent<UIPanel>().clipOffset.y) < (index * m_tagHight))
            {
                TagPos = m_equipListScrollView.gameObject.GetComponent<UIPanel>().GetViewSize().y - index * m_tagHight;
            }
            m_equipListScrollView.gameObject.GetComponent<UIPanel>().clipOffset = new Vector2(0, TagPos);
            // Moves the clip offset and the panel position together in opposite directions, the
            // usual way to scroll an NGUI panel by hand. The -415 and -7 are fixed offsets applied
            // as they stand.
            m_equipListScrollView.gameObject.transform.localPosition = new Vector2(-415, -TagPos - 7) ;
        }
    }

    /// <summary>
    /// Refresh after a server success. It swaps in the fresh objects from the pets' EquipedList by
    /// Guid without re-sorting, so rows keep their places even when strengthen level, a sort key,
    /// changed. Entries whose Guid is no longer worn keep their old object. It reads
    /// m_curSelectEquipData.Guid, so a selection must exist.
    /// </summary>
    void UpdatePanelAfterSuccess()
    {
        m_equipedList.Clear();
        for (int i = 0; i < WarPetData.WarPetList.Count; i++)
        {
            m_equipedList.AddRange(WarPetData.WarPetList[i].EquipedList);
        }

        for (int i = 0; i < m_showEquipList.Count; i++)
        {
            for (int j = 0; j < m_equipedList.Count; j++)
            {
                if (m_showEquipList[i].Guid == m_equipedList[j].Guid)
                {
                    m_showEquipList[i] = m_equipedList[j];
                    break;
                }
            }
        }

        m_noEquipTip.SetActive(m_showEquipList.Count <= 0);
        for (int i = 0; i < m_showEquipList.Count; i++)
        {
            if (m_showEquipList[i].Guid == m_curSelectEquipData.Guid)
            {
                m_curSelectEquipData = m_showEquipList[i];
                break;
            }
        }
        // Rows are matched by their Guid name rather than by position, which is the same mapping a
        // re-sort would have produced here.
        for (int i = 0; i < m_showEquipList.Count; i++)
        {
            for (int j = 0; j < m_gridTr.childCount; j++)
            {
                if (m_gridTr.GetChild(j).name.Equals(m_showEquipList[i].Guid.ToString()))
                {
                    SetShowEquip(m_gridTr.GetChild(j).gameObject, m_showEquipList[i]);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Full rebuild: re-collects, re-sorts and rewrites every row. The tab-switch handlers call it
    /// so that row labels and red points follow the new tab.
    /// </summary>
    void UpdatePanelData()
    {
        m_showEquipList.Clear();
        m_equipedList.Clear();
        for (int i=0;i<WarPetData.WarPetList.Count;i++)
        {
            m_equipedList.AddRange(WarPetData.WarPetList[i].EquipedList);
        }

        m_showEquipList.AddRange(m_equipedList);

        //重新排序,以准备刷新数据
        m_showEquipList.Sort(SortEquipItem);
        m_noEquipTip.SetActive(m_showEquipList.Count<=0);
        // Re-points the selection into the rebuilt list. If its Guid is gone, the old object stays
        // selected.
        for (int i=0;i<m_showEquipList.Count;i++)
        {
            if (m_showEquipList[i].Guid == m_curSelectEquipData.Guid)
            {
                m_curSelectEquipData = m_showEquipList[i];
                break;
            }
        }

        for (int i = 0; i < m_showEquipList.Count; i++)
        {
            if (i > m_gridTr.childCount-1)
            {
                GameObject equipGo = GameObject.Instantiate(m_equipPrefab, m_gridTr);
                SetShowEquip(equipGo, m_showEquipList[i]);

            }
            else
            {
                SetShowEquip(m_gridTr.GetChild(i).gameObject, m_showEquipList[i]);

            }
        }
        m_grid.Reposition();
    }

    /// <summary>
    /// Writes one row. The row's name becomes the Guid, which is how every lookup finds it again.
    /// Each child (Name, Level, ItemRoot/Item, RedPoint) is optional and skipped when missing.
    /// </summary>
    void SetShowEquip(GameObject go,SMDWarPetEquipData equipData)
    {
        go.name = equipData.Guid.ToString();
        Transform name = go.transform.Find("Name");
        if (name!=null)
        {
            name.GetComponent<UILabel>().text = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(equipData.TabId).Name;
        }

        name = go.transform.Find("Level");
        if (name!=null)
        {
            if (m_curPanelIndex == 1)
            {
                if (!name.gameObject.activeSelf)
                {
                    name.gameObject.SetActive(true);
                }
                // Strengthen tab: the label is dictionary string 30010020 followed by the
                // strengthen level.
                name.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30010020) + equipData.StrengthenLevel.ToString();
            }
            else
            {
                // Star tab: the label joins a group string chosen by StarLevel (up to 3, 4 to 6,
                // above 6) with a step string for the position 1, 2 or 3 inside that group. For
                // example, StarLevel 5 gives 30010041 + 30008183, StarLevel 6 gives 30010041 +
                // 30008184, and StarLevel 0 hides the label.
                int tenLevel = -1;
                int oneLevel = -1;
                int countLevel = -1;
                if (equipData.StarLevel > 6)
                {
                    tenLevel = 30010042;
                }
                else if (equipData.StarLevel > 3)
                {
                    tenLevel = 30010041;
                }
                else
                {
                    tenLevel = 30010040;
                }

                // A multiple of 3 counts as step 3, except 0, where the label is hidden. The other
                // values use the remainder, so 7 gives step 1.
                if (equipData.StarLevel % 3 == 0)
                {
                    if (equipData.StarLevel / 3 > 0)
                    {
                        countLevel = 3;
                    }
                    else
                    {
                        countLevel = 0;
                    }
                }
                else
                {
                    countLevel = equipData.StarLevel % 3;
                }

                switch (countLevel)
                {
                    case 1:
                        oneLevel = 30008182;
                        break;
                    case 2:
                        oneLevel = 30008183;
                        break;
                    case 3:
                        oneLevel = 30008184;
                        break;
                    default:
                        break;
                }
                if (countLevel==0)
                {
                    name.gameObject.SetActive(false);
                }
                else
                {
                    name.gameObject.SetActive(true);
                    name.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(tenLevel) + StrDictionary.GetClientDictionaryString(oneLevel);
                }
            }
        }

        name = go.transform.Find("ItemRoot/Item");
        if (name!=null)
        {
            CombatPetItemCtrl comItem = CheckAndAddComp<CombatPetItemCtrl>(name.gameObject);
            comItem.SetItem(equipData, -1, -1, null);
            comItem.IsShowBtn(false);
            comItem.IsEquiped(m_equipedList.Contains(equipData));
        }

        name = go.transform.Find("RedPoint");
        if (name!=null)
        {
            if (m_curPanelIndex == 1)
            {
                // Row key is Component * 1000 + next level. For example, Component 2 at strengthen
                // level 14 reads row 2015. With no row there is no next level, so the red point is
                // hidden. Otherwise it shows when the shared score covers CostExp.
                Tab_WarPetEquipLevelUp equipLevelUpData = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById((equipData.Component * 1000) + equipData.StrengthenLevel + 1);
                if (equipLevelUpData == null)
                {
                    name.gameObject.SetActive(false);
                }
                else
                {
                    name.gameObject.SetActive(this.WarPetData.EquipStrengthenScore >= equipLevelUpData.CostExp);
                }
            }
            else
            {
                // The star red point needs a next-star row, StarLevel below the config's MaxStar,
                // and enough items according to WarPetData.IsEnoughEquipStarUpgradeCost. A missing
                // equipment config counts as not upgradable.
                Tab_WarPetEquipStarLevelUp equipLevelUpData = DataInstance<Tab_WarPetEquipStarLevelUp>.Instance.GetDataById((equipData.Component * 1000) + equipData.StarLevel + 1);
                if (equipLevelUpData == null)
                {
                    name.gameObject.SetActive(false);
                }
                else
                {
                    Tab_WarPetEquip equipCfgData = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(equipData.TabId);
                    bool b1 = equipCfgData==null? false: equipData.StarLevel < equipCfgData.MaxStar;
                    bool b2 = WarPetData.IsEnoughEquipStarUpgradeCost(equipLevelUpData);
                    name.gameObject.SetActive(b1&&b2);
                }
            }
        }

        // The handler is assigned, not added, so rows reused across refreshes never stack click
        // handlers.
        UIEventListener.Get(go).onClick = OnShowEquipItemClick;
    }

    /// <summary>
    /// Clears the highlight on every row. OnShowEquipItemClick then highlights only the clicked
    /// one.
    /// </summary>
    void SetAllShowEquipUnSelect()
    {
        for (int i = 0; i < m_gridTr.childCount; i++)
        {
            SetShowEquipSelectState(m_gridTr.GetChild(i), false);
        }
    }

    /// <summary>
    /// Toggles the Button/Select and Button/UnSelect children and recolours the Name and Level
    /// labels. Level uses a different unselected colour than Name.
    /// </summary>
    void SetShowEquipSelectState(Transform go,bool isSelect)
    {
        Transform temp = go.Find("Button/UnSelect");
        if (temp!=null)
        {
            temp.gameObject.SetActive(!isSelect);
        }
        temp = go.Find("Button/Select");
        if (temp!=null)
        {
            temp.gameObject.SetActive(isSelect);
        }

        temp = go.Find("Name");
        if (temp!=null)
        {
            temp.GetComponent<UILabel>().color = isSelect?Utils.GetColorByString("2D303C"):Utils.GetColorByString("DCE3EC");
        }
        temp = go.Find("Level");
        if (temp!=null)
        {
            temp.GetComponent<UILabel>().color = isSelect ? Utils.GetColorByString("2D303C") : Utils.GetColorByString("53C7FF");
        }
    }

    /// <summary>
    /// Tab visuals: the ActivityBtn child is shown for the active tab and InactiveBtn for the
    /// other.
    /// </summary>
    void SetSelectBtnState(GameObject go,bool isSelect)
    {
        Transform temp = go.transform.Find("InactiveBtn");
        if (temp!=null)
        {
            temp.gameObject.SetActive(!isSelect);
        }
        temp = go.transform.Find("ActivityBtn");
        if (temp!=null)
        {
            temp.gameObject.SetActive(isSelect);
        }
    }

    /// <summary>
    /// Fills the strengthen sub-panel for the selected equipment from the next-level row. Callers
    /// pass isSetExpBar false on the success path, so the bar is not snapped and Update can animate
    /// it from nOldExp to nNewExp.
    /// </summary>
    void SetStrengthenPanelInfo(bool isSetExpBar = true)
    {
        if (m_curSelectEquipData == null)
        {
            return;
        }
        m_strengthenPanelShowEquipItem.SetItem(m_curSelectEquipData, -1, -1, null);
        m_strengthenPanelShowEquipItem.IsShowBtn(false);
        m_strengthenPanelShowEquipItem.IsEquiped(m_equipedList.Contains(m_curSelectEquipData));
        bool hadCost = false;
        bool b2 = false;
        //获取下一阶配置，进行显示
        Tab_WarPetEquipLevelUp nextLevelData = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById((m_curSelectEquipData.Component * 1000) + m_curSelectEquipData.StrengthenLevel + 1);
        if (nextLevelData != null)
        {
            b2 = true;
            hadCost = WarPetData.EquipStrengthenScore >=nextLevelData.CostExp;

            m_strengthenCurAttrPanel.transform.localPosition = Vector3.zero;
            m_strengthenNextAttrPanel.SetActive(true);
            m_strengthenMaxLevel.SetActive(false);
            m_strengthenLevelPanel.SetActive(true);
            m_strengthenCostMoney.transform.parent.gameObject.SetActive(true);

            StringBuilder sb = MyStrBuilder.Get();
            // The held score is wrapped in an NGUI colour tag that switches when it is below the
            // next cost. The score goes through GetBigValueString, while the cost is appended raw.
            sb.Append(WarPetData.EquipStrengthenScore < nextLevelData.CostExp ? "[FF5D6B]" : "[FFEAC5]");
            sb.Append(Utils.GetBigValueString(WarPetData.EquipStrengthenScore));
            sb.Append("[FFEAC5]/");
            sb.Append(nextLevelData.CostExp);
            string tempStr = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_strengthenCostMoney.text = tempStr;
            m_strengthenBtnRoot.SetActive(true);

            StringBuilder sb2 = MyStrBuilder.Get();
            sb2.Append("+");
            sb2.Append(m_curSelectEquipData.StrengthenLevel);
            tempStr = sb2.ToString();
            MyStrBuilder.Recycle(sb2);
            m_strengthenCurLevel.text = tempStr;
            StringBuilder sb3 = MyStrBuilder.Get();
            sb3.Append("+");
            sb3.Append(m_curSelectEquipData.StrengthenLevel+1);
            tempStr = sb3.ToString();
            MyStrBuilder.Recycle(sb3);
            m_strengthenNextLevel.text = tempStr;
            // Snapping sets nOldExp and nNewExp to the same value, which stops Update from
            // animating. For example, SkilledExp 30 with LevelUpExp 120 puts the bar at 0.25.
            if (isSetExpBar)
            {
                nOldExp = m_curSelectEquipData.SkilledExp;
                nNewExp = m_curSelectEquipData.SkilledExp;
                m_strengthenProgressBar.Set((float)m_curSelectEquipData.SkilledExp / (float)nextLevelData.LevelUpExp,true);
                m_jinDuTiaoEffect.SetActive(m_strengthenProgressBar.value > 0);
            }

            m_progressBarShowNum.gameObject.SetActive(true);
            StringBuilder sb4 = MyStrBuilder.Get();
            sb4.Append(m_curSelectEquipData.SkilledExp);
            sb4.Append("/");
            sb4.Append(nextLevelData.LevelUpExp);
            tempStr = sb4.ToString();
            MyStrBuilder.Recycle(sb4);
            m_progressBarShowNum.text = tempStr;

            // For each slot, a negative attribute id or value hides the label. Otherwise the id is
            // used both as the dictionary string id for the name and as the EPropertyType for
            // formatting the value.
            for (int i = 0; i < m_strengthenNextAttrDescList.Length; i++)
            {
                if (i < nextLevelData.AttrIdList.Count)
                {
                    int tempAttrId = nextLevelData.AttrIdList[i];
                    int tempAttrValue = nextLevelData.AttrValList[i];
                    if (tempAttrId < 0 || tempAttrValue < 0)
                    {
                        m_strengthenNextAttrDescList[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_strengthenNextAttrDescList[i].gameObject.SetActive(true);
                        m_strengthenNextAttrDescList[i].text = UITool.FormatAttrStr(StrDictionary.GetClientDictionaryString(tempAttrId));
                        m_strengthenNextAttrValueList[i].text = UIManager.GetAttrValueTxt(tempAttrValue, (EPropertyType)tempAttrId);
                    }
                }
            }

        }
        else
        {
            b2 = false;
            // Max level: with the next-level panel hidden, the current-attribute panel moves to x
            // 222. The bar is held full and the cost and buttons are hidden.
            m_strengthenCurAttrPanel.transform.localPosition = new Vector3(222, 0, 0);
            m_strengthenNextAttrPanel.SetActive(false);
            m_strengthenMaxLevel.SetActive(true);
            m_strengthenLevelPanel.SetActive(false);
            m_strengthenCostMoney.transform.parent.gameObject.SetActive(false);
            
            //满级状态下的强化，进度条永远为满
            m_strengthenProgressBar.Set(1, true);
            if (m_jinDuTiaoEffect.activeSelf == false)
            {
                m_jinDuTiaoEffect.SetActive(true);
            }

            m_progressBarShowNum.gameObject.SetActive(false);
            m_strengthenBtnRoot.SetActive(false);
        }
        // Current attributes come from the row for the current level. Level 0 has no such row, so
        // the else branch shows the next level's attribute ids with value 0.
        if (m_curSelectEquipData.StrengthenLevel > 0)
        {
            Tab_WarPetEquipLevelUp curLevelData = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById((m_curSelectEquipData.Component * 1000) + m_curSelectEquipData.StrengthenLevel);
            if (curLevelData != null)
            {
                for (int i = 0; i < m_strengthenCurAttrDescList.Length; i++)
                {
                    if (i < curLevelData.AttrIdList.Count)
                    {
                        int tempAttrId = curLevelData.AttrIdList[i];
                        int tempAttrValue = curLevelData.AttrValList[i];
                        if (tempAttrId < 0 || tempAttrValue < 0)
                        {
                            m_strengthenCurAttrDescList[i].gameObject.SetActive(false);
                        }
                        else
                        {
                            m_strengthenCurAttrDescList[i].gameObject.SetActive(true);
                            m_strengthenCurAttrDescList[i].text = UITool.FormatAttrStr(StrDictionary.GetClientDictionaryString(tempAttrId));
                            m_strengthenCurAttrValueList[i].text = UIManager.GetAttrValueTxt(tempAttrValue, (EPropertyType)tempAttrId);
                        }
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < m_strengthenCurAttrDescList.Length; i++)
            {
                if (i < nextLevelData.AttrIdList.Count)
                {
                    int tempAttrId =  nextLevelData.AttrIdList[i];
                    int tempAttrValue = 0;
                    if (tempAttrId < 0 || tempAttrValue < 0)
                    {
                        m_strengthenCurAttrDescList[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_strengthenCurAttrDescList[i].gameObject.SetActive(true);
                        m_strengthenCurAttrDescList[i].text = UITool.FormatAttrStr(StrDictionary.GetClientDictionaryString(tempAttrId));
                        m_strengthenCurAttrValueList[i].text = UIManager.GetAttrValueTxt(tempAttrValue, (EPropertyType)tempAttrId);
                    }
                }
            }
        }

        // While auto runs, the single-step button stays disabled. Both buttons otherwise need a
        // next-level row and enough score.
        if (!bIsAuto)
        {
            m_levelUpBtn.isEnabled = (hadCost & b2);
        }
        else
        {
            m_levelUpBtn.isEnabled = false;
        }
        m_autoLevelUpBtn.isEnabled = (hadCost & b2);
    }

    /// <summary>
    /// Fills the star sub-panel. The left item shows the equipment as it is, and the right shows a
    /// copy with StarLevel + 1 as a preview, leaving the real data unchanged. Costs and the button
    /// come from the next-star row, keyed Component * 1000 + StarLevel + 1.
    /// </summary>
    void SetStarUpgradePanelInfo()
    {
        if (m_curSelectEquipData == null)
        {
            return;
        }
        m_StarUpgradeLeftEquipItem.SetItem(m_curSelectEquipData, -1, -1, null);
        m_StarUpgradeLeftEquipItem.IsShowBtn(false);
        m_StarUpgradeLeftEquipItem.IsEquiped(m_equipedList.Contains(m_curSelectEquipData));

        SMDWarPetEquipData tempD = new SMDWarPetEquipData();
        tempD.Component = m_curSelectEquipData.Component;
        tempD.TabId = m_curSelectEquipData.TabId;
        tempD.StrengthenLevel = m_curSelectEquipData.StrengthenLevel;
        tempD.Guid = m_curSelectEquipData.Guid;
        tempD.SkilledExp = m_curSelectEquipData.SkilledExp;
        tempD.StarLevel = m_curSelectEquipData.StarLevel + 1;
        m_StarUpgradeRighttEquipItem.SetItem(tempD, -1, -1, null);
        m_StarUpgradeRighttEquipItem.IsShowBtn(false);
        m_StarUpgradeRighttEquipItem.IsEquiped(m_equipedList.Contains(m_curSelectEquipData));

        //获取下一阶配置，进行显示     
        Tab_WarPetEquipStarLevelUp nextLevelData = DataInstance<Tab_WarPetEquipStarLevelUp>.Instance.GetDataById((m_curSelectEquipData.Component * 1000) + m_curSelectEquipData.StarLevel + 1);
        if (nextLevelData != null)
        {
            m_StarUpgradeMaxLevel.SetActive(false);
            m_StarUpgradeLeftEquipItemRoot.transform.localPosition = new Vector3(-168, 0, 0);
            m_StarUpgradeRighttEquipItemRoot.SetActive(true);
            m_starUpgradeCostItemShow.SetActive(true);
            m_starUpgradeBtnRoot.SetActive(true);

            // Cost slots 0, 1 and 2 are read by index, so every star row needs at least three
            // entries in both cost lists. Slot 0 is always shown.
            int temp1dataId = nextLevelData.CostItemIdList[0];
            int temp1Count = nextLevelData.CostItemNumList[0];
            Games.Item.CItem temp1citem = new Games.Item.CItem();
            temp1citem.ItemId = temp1dataId;
            int temp1BackItemCount = BackPack.GetItemCountByDataId(temp1dataId);
            temp1citem.ItemCount = temp1BackItemCount;
            m_StarUpgradeLeftCostItem.ChangeItem(temp1citem, bitNum);
            m_StarUpgradeLeftCostItem.SetBtnOnClickNoneBtn();

            // The held count turns to the warning colour when short. For example, 3 held of 5
            // needed shows the 3 in that colour before the /5.
            if (temp1BackItemCount < temp1Count)
            {
                m_starUpgradeLeftCostItemNum.text = string.Format("[ff5d6bff]{0}[-][5fffb9ff]/{1}[-]", temp1BackItemCount, temp1Count);
            }
            else
            {
                m_starUpgradeLeftCostItemNum.text = string.Format("[5fffb9ff]{0}[-][5fffb9ff]/{1}[-]", temp1BackItemCount, temp1Count);
            }

            int temp2dataId = nextLevelData.CostItemIdList[1];
            int temp2Count = nextLevelData.CostItemNumList[1];
            Games.Item.CItem temp2citem = new Games.Item.CItem();
            temp2citem.ItemId = temp2dataId;
            int temp2BackItemCount = BackPack.GetItemCountByDataId(temp2dataId);
            temp2citem.ItemCount = temp2BackItemCount;
            // A negative id in slot 1 means the slot is empty. It gets a null item, is locked, and
            // its count label is hidden.
            if (temp2dataId<0)
            {
                temp2citem = null;
            }
            m_StarUpgradeRightCostItem.ChangeItem(temp2citem, bitNum);

            m_StarUpgradeRightCostItem.SetBtnOnClickNoneBtn();
            if (temp2dataId<0)
            {
                m_StarUpgradeRightCostItem.SetLock(true);
                m_starUpgradeRightCostItemNum.gameObject.SetActive(false);
            }
            else
            {
                m_StarUpgradeRightCostItem.SetLock(false);
                m_starUpgradeRightCostItemNum.gameObject.SetActive(true);
            }

            if (m_starUpgradeRightCostItemNum.gameObject.activeSelf)
            {
                if (temp2BackItemCount < temp2Count)
                {
                    m_starUpgradeRightCostItemNum.text = string.Format("[ff5d6bff]{0}[-][5fffb9ff]/{1}[-]", temp2BackItemCount, temp2Count);
                }
                else
                {
                    m_starUpgradeRightCostItemNum.text = string.Format("[5fffb9ff]{0}[-][5fffb9ff]/{1}[-]", temp2BackItemCount, temp2Count);
                }
            }

            UpdateStarUpgradeThirdCostItem(nextLevelData);
            bool isCanLevelUpByConfig = CanLevelUpByConfig(nextLevelData);

            // The button follows only the item costs. The MaxStar limit is checked separately in
            // OnStarUpgradeBtnClick.
            m_starUpGradeBtn.isEnabled = isCanLevelUpByConfig;
        }
        else
        {
            // At max star, the max panel lists the current star row's attributes, the preview and
            // costs are hidden, and the left item is centred.
            Tab_WarPetEquipStarLevelUp curLevelData = DataInstance<Tab_WarPetEquipStarLevelUp>.Instance.GetDataById((m_curSelectEquipData.Component * 1000) + m_curSelectEquipData.StarLevel);
            if (curLevelData != null)
            {
                for (int i = 0; i < m_starUpgradeMaxAttrDescList.Length; i++)
                {
                    if (i < curLevelData.AttrIdList.Count)
                    {
                        int tempAttrId = curLevelData.AttrIdList[i];
                        int tempAttrValue = curLevelData.AttrValList[i];
                        if (tempAttrId < 0 || tempAttrValue < 0)
                        {
                            m_starUpgradeMaxAttrDescList[i].gameObject.SetActive(false);
                        }
                        else
                        {
                            m_starUpgradeMaxAttrDescList[i].gameObject.SetActive(true);
                            m_starUpgradeMaxAttrDescList[i].text = UITool.FormatAttrStr(StrDictionary.GetClientDictionaryString(tempAttrId));
                            m_starUpgradeMaxAttrValueList[i].text = UIManager.GetAttrValueTxt(tempAttrValue, (EPropertyType)tempAttrId);
                        }
                    }
                }
            }

            m_StarUpgradeMaxLevel.SetActive(true);
            m_StarUpgradeLeftEquipItemRoot.transform.localPosition = Vector3.zero;
            m_StarUpgradeRighttEquipItemRoot.SetActive(false);
            m_starUpgradeCostItemShow.SetActive(false);
            m_starUpgradeBtnRoot.SetActive(false);
        }
    }

    /// <summary>
    /// Checks every cost slot against the backpack. Slots with a negative id or a count of 0 or
    /// less are skipped, and the first short item returns false. A null row returns false.
    /// </summary>
    private bool CanLevelUpByConfig(Tab_WarPetEquipStarLevelUp nextLevelData)
    {
        if (nextLevelData==null)
        {
            return false;
        }
        //升星消耗判定
        for (int i = 0; i < nextLevelData.CostItemIdList.Count; i++)
        {
            int tempItemId = nextLevelData.CostItemIdList[i];
            int tempItemNum = nextLevelData.CostItemNumList[i];
            if (tempItemId < 0 || tempItemNum <= 0)
            {
                continue;
            }
            if (BackPack.GetItemCountByDataId(tempItemId)<tempItemNum)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Handles the server's success reply. It refreshes data without re-sorting, then updates the
    /// panel that matches the type. Type 1 keeps the bar unsnapped and sets nNewExp so Update
    /// animates the gain. isLevelUp picks the longer effect and sound pair.
    /// </summary>
    void OnStrengthenOrStarUpgradeSucess(int type,bool isLevelUp)
    {
        UpdatePanelAfterSuccess();
        switch (type)
        {
            case 1:
                SetStrengthenPanelInfo(false);
                nNewExp = (int)m_curSelectEquipData.SkilledExp;
                if (isLevelUp)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_QHCG_01_tip", m_strengthenEquipEffectRoot,0, EFFECTGROUPNAME,1200);
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22036, 1);
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jindutiao_03_tip", m_expEffectRoot, 0, EFFECTGROUPNAME, 1000);
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22035, 1);
                }
                else
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_QHCG_02_tip", m_strengthenEquipEffectRoot, 0, EFFECTGROUPNAME, 700);
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22035, 1);
                }
                break;
            case 2:
                SetStarUpgradePanelInfo();
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZCshengxing_01", m_starUpgradeEquipEffectRoot, 0, EFFECTGROUPNAME, 1500);
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", m_StarUpgradeLeftCostItem.gameObject, 0, EFFECTGROUPNAME, 1000);
                GameManager.gameManager.SoundManager.PlaySoundEffect(21027, 1);

                // After the refresh StarLevel has already risen, so the row keyed by the new
                // StarLevel is the one whose costs were just paid. Slots 1 and 2 get the consume
                // effect only when their ids are positive.
                Tab_WarPetEquipStarLevelUp nextLevelData = DataInstance<Tab_WarPetEquipStarLevelUp>.Instance.GetDataById((m_curSelectEquipData.Component * 1000) + m_curSelectEquipData.StarLevel);
                if (nextLevelData != null)
                {
                    if (nextLevelData.CostItemIdList[1] > 0)
                    {
                        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", m_StarUpgradeRightCostItem.gameObject, 0, EFFECTGROUPNAME, 1000);
                    }
                    if (nextLevelData.CostItemIdList[2] > 0)
                    {
                        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", m_StarUpgradeThirdCostItem.gameObject, 0, EFFECTGROUPNAME, 1000);
                    }
                }
                break;
            default:
                break;
        }
        // Continues the auto loop. ConfirmLevelUp either sends the next Type 1 request or cancels
        // auto when it can no longer afford one.
        if (bIsAuto)
        {
            ConfirmLevelUp();
        }
    }

    /// <summary>
    /// Selects a row by the Guid stored in its name. Rows whose name does not parse are ignored.
    /// Picking a different row while auto strengthening runs cancels auto first. The first call is
    /// the automatic initial selection and plays no sound.
    /// </summary>
    void OnShowEquipItemClick(GameObject go)
    {
        long guid = -1;
        if (!long.TryParse(go.name, out guid))
        {
            return;
        }
        //经验满后快速点击其他装备, 以免导致装备状态敲定
        if (m_curSelectEquipGuid == guid)
        {
            return;
        }

        m_curSelectEquipGuid = guid;
        if (bIsAuto)
        {
            //强化中点击其他装备直接取消自动强化。
            IsOnclickCancleBtn = true;
            OnCancleAutoLevelUp();
        }


        if (m_canplayListItemSound)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        }
        else
        {
            m_canplayListItemSound = true;
        }


        // If no entry has this Guid, m_curSelectEquipData keeps its previous value.
        for (int i = 0; i < m_showEquipList.Count; i++)
        {
            if (m_showEquipList[i].Guid == guid)
            {
                m_curSelectEquipData = m_showEquipList[i];
                break;
            }
        }
        SetAllShowEquipUnSelect();
        SetShowEquipSelectState(go.transform, true);
        if (m_curPanelIndex == 1)
        {
            SetStrengthenPanelInfo();
        }
        else if (m_curPanelIndex == 2)
        {
            SetStarUpgradePanelInfo();
        }
    }

    void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UIManager.CloseUI(602, true);
    }

    /// <summary>
    /// Switches to the strengthen tab, refills its panel if something is selected, then rebuilds
    /// the rows so their labels show strengthen levels.
    /// </summary>
    void OnStrengthenListSelectBtnClick()
    {
        if (m_curPanelIndex==1)
        {
            return;
        }


        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        m_curPanelIndex = 1;
        m_panelTitle.text = StrDictionary.GetClientDictionaryString(30010003);
        SetSelectBtnState(m_strengthenBtnList, true);
        SetSelectBtnState(m_starUpgradeBtnList, false);

        if (m_curSelectEquipData == null)
        {
            m_noEquipPanel.SetActive(true);
            m_strengthenPanel.SetActive(false);
            m_starUpgradePanel.SetActive(false);
        }
        else
        {
            m_noEquipPanel.SetActive(false);
            m_strengthenPanel.SetActive(true);
            m_starUpgradePanel.SetActive(false);
            SetStrengthenPanelInfo();
        } 

        m_panelTips.gameObject.SetActive(false);

        UpdatePanelData();
    }

    /// <summary>
    /// Switching to the star tab cancels auto first, because the auto loop only sends strengthen
    /// requests and only the strengthen tab animates the bar.
    /// </summary>
    void OnStarUpgradeListSelectBtnClick()
    {
        if (m_curPanelIndex == 2)
        {
            return;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (bIsAuto)
        {
            //强化中点击其他装备直接取消自动强化。
            IsOnclickCancleBtn = true;
            OnCancleAutoLevelUp();
        }
        m_curPanelIndex = 2;
        m_panelTitle.text = StrDictionary.GetClientDictionaryString(30010022);
        SetSelectBtnState(m_strengthenBtnList, false);
        SetSelectBtnState(m_starUpgradeBtnList, true);

        if (m_curSelectEquipData == null)
        {
            m_noEquipPanel.SetActive(true);
            m_panelTips.gameObject.SetActive(false);
            m_strengthenPanel.SetActive(false);
            m_starUpgradePanel.SetActive(false);
        }
        else
        {
            m_noEquipPanel.SetActive(false);
            m_panelTips.gameObject.SetActive(true);
            m_strengthenPanel.SetActive(false);
            m_starUpgradePanel.SetActive(true);
            SetStarUpgradePanelInfo();
        }
        UpdatePanelData();
    }

    /// <summary>
    /// Clears IsOnclickCancleBtn so that Update animates the exp gain that follows this request.
    /// </summary>
    void OnStrengthenBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        IsOnclickCancleBtn = false;
        ConfirmLevelUp();
    }

    /// <summary>
    /// Swaps the auto button for the cancel button and sends the first request. Each later request
    /// comes from OnStrengthenOrStarUpgradeSucess.
    /// </summary>
    private void OnAutoStrengthenBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        bIsAuto = true;
        IsOnclickCancleBtn = false;
        m_levelUpBtn.isEnabled = false;
        m_autoLevelUpBtnGo.gameObject.SetActive(false);
        m_cancleAutoLevelUpBtnGo.gameObject.SetActive(true);

        ConfirmLevelUp();
    }

    void OnAutoStrengthenCancleBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        IsOnclickCancleBtn = true;
        OnCancleAutoLevelUp();
    }

    /// <summary>
    /// Ends auto mode, restores the buttons, then recomputes both buttons' enabled state with the
    /// same rule SetStrengthenPanelInfo uses. It reads m_curSelectEquipData, so a selection must
    /// exist.
    /// </summary>
    void OnCancleAutoLevelUp()
    {
        bIsAuto = false;
        m_levelUpBtn.isEnabled = true;
        m_autoLevelUpBtnGo.gameObject.SetActive(true);
        m_cancleAutoLevelUpBtnGo.gameObject.SetActive(false);
        bool hadCost = false;
        bool b2 = false;
        //获取下一阶配置，进行显示
        Tab_WarPetEquipLevelUp nextLevelData = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById((m_curSelectEquipData.Component * 1000) + m_curSelectEquipData.StrengthenLevel + 1);
        if (nextLevelData != null)
        {
            b2 = true;
            hadCost = WarPetData.EquipStrengthenScore >= nextLevelData.CostExp;
        }
        else
        {
            b2 = false;
        }
        m_levelUpBtn.isEnabled = (hadCost & b2);
        m_autoLevelUpBtn.isEnabled = (hadCost & b2);
    }

    /// <summary>
    /// Sends one strengthen request if CanLevelUp allows it. If not, and auto is running, auto is
    /// cancelled instead.
    /// </summary>
    void ConfirmLevelUp()
    {
        if (!CanLevelUp())
        {
            if (bIsAuto)
            {
                IsOnclickCancleBtn = true;
                OnCancleAutoLevelUp();
            }
            return;
        }
        CG_StrengthenLevelUp cgStrengthenLevelUp = new CG_StrengthenLevelUp();
        //1强化
        cgStrengthenLevelUp.Type = 1;
        // The owning pet is found by scanning every pet's EquipedList. The last match wins, and -1
        // is sent if none matches. EquipGuid comes from m_curSelectEquipGuid rather than the data
        // object.
        long temp = -1;
        if (m_showEquipList.Contains(m_curSelectEquipData))
        {
            for (int j = 0; j < WarPetData.WarPetList.Count; j++)
            {
                if (WarPetData.WarPetList[j].EquipedList.Contains(m_curSelectEquipData))
                {
                    temp = WarPetData.WarPetList[j].Guid;
                }
            }
        }
        cgStrengthenLevelUp.WarPetGuid = temp;
        cgStrengthenLevelUp.EquipGuid = m_curSelectEquipGuid;
        NetworkSystem.Instance.SendMessage(cgStrengthenLevelUp);
    }

    void OnStarUpgradeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // At or above the config's MaxStar, tip 30010049 is shown and no request is sent. Item
        // costs are not checked here, since CanLevelUpByConfig already drives the button's enabled
        // state.
        if (m_curSelectEquipData.StarLevel >= DataInstance<Tab_WarPetEquip>.Instance.GetDataById(m_curSelectEquipData.TabId).MaxStar)
        {
            MessageTipManager.ShowTips(30010049);
            return;
        }
        CG_StrengthenLevelUp cgStrengthenLevelUp = new CG_StrengthenLevelUp();
        //2升星
        cgStrengthenLevelUp.Type = 2;
        long temp = -1;
        if (m_showEquipList.Contains(m_curSelectEquipData))
        {
            for (int j = 0; j < WarPetData.WarPetList.Count; j++)
            {
                if (WarPetData.WarPetList[j].EquipedList.Contains(m_curSelectEquipData))
                {
                    temp = WarPetData.WarPetList[j].Guid;
                }
            }
        }
        cgStrengthenLevelUp.WarPetGuid = temp;
        cgStrengthenLevelUp.EquipGuid = m_curSelectEquipGuid;
        NetworkSystem.Instance.SendMessage(cgStrengthenLevelUp);
    }

    /// <summary>
    /// Comparison order: quality descending, then item Component ascending, then strengthen level
    /// descending, then config Component ascending. An item without a config row sorts after the
    /// other. For example, quality 4 comes before quality 3, and with equal quality, Component 1
    /// comes before 2.
    /// </summary>
    private int SortEquipItem(SMDWarPetEquipData vItem1, SMDWarPetEquipData vItem2)
    {
        Tab_WarPetEquip data1 = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(vItem1.TabId);
        if (data1 == null)
        {
            return 1;
        }
        Tab_WarPetEquip data2 = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(vItem2.TabId);
        if (data2 == null)
        {
            return -1;
        }

        if (data1.Quality != data2.Quality)
        {
            if(data1.Quality > data2.Quality)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        if (vItem1.Component!=vItem2.Component)
        {
            if (vItem1.Component>vItem2.Component)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
        if (vItem1.StrengthenLevel != vItem2.StrengthenLevel)
        {
            if (vItem1.StrengthenLevel > vItem2.StrengthenLevel)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        if (data1.Component != data2.Component)
        {
            if (data1.Component > data2.Component)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns false with no selection, no equipment config, a missing row for a current level
    /// above 0, a missing next-level row (max level), or a score below the next CostExp. Its keys
    /// use the config's Component, while the display code uses the equipment data's Component.
    /// </summary>
    bool CanLevelUp()
    {
        if (m_curSelectEquipData==null)
        {
            return false;
        }
        Tab_WarPetEquip data= DataInstance<Tab_WarPetEquip>.Instance.GetDataById(m_curSelectEquipData.TabId);
        if (data==null)
        {
            return false;
        }
        if (m_curSelectEquipData.StrengthenLevel>0)
        {
            Tab_WarPetEquipLevelUp curLevelData = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById((data.Component * 1000) + m_curSelectEquipData.StrengthenLevel);
            if (curLevelData == null)
            {
                return false;
            }
        }
        Tab_WarPetEquipLevelUp nextLevelData= DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById((data.Component*1000)+ m_curSelectEquipData.StrengthenLevel+1);
        if (nextLevelData==null)
        {
            return false;
        }
        int totalCost = WarPetData.EquipStrengthenScore;
        int needCost = nextLevelData.CostExp;
        if (totalCost < needCost)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Tab red points come straight from WarPetData. This also runs whenever
    /// Event_RedPoint_WarPetTab fires.
    /// </summary>
    void CheckRedPoint()
    {
        m_strengthenRedPoint.SetActive(WarPetData.CanShowWarPetEquipStrengthenRedPoint());
        m_starUpgradeRedPoint.SetActive(WarPetData.CanShowWarPetEquipStarUpgradeRedPoint());
    }


    //进度条动画相关

    bool IsOnclickCancleBtn = false;
    /// <summary>
    /// nNewExp is the latest SkilledExp and nOldExp the value the animation last started from. fOld
    /// is the fraction currently drawn and fNow its target, where 1 means fill the bar before a
    /// wrap.
    /// </summary>
    int nNewExp = 0;
    int nOldExp = -1;
    public float fOld;
    public float fNow = 0;
    //用frame的update
    public override void Update()
    {
        // Only the strengthen tab animates. There is nothing to do at max level, because no
        // next-level row exists.
        if (m_curPanelIndex == 1)
        {
            if (m_curSelectEquipData == null) return;
            //满级是数据表是没数据的。
            Tab_WarPetEquipLevelUp nextLevelData = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById((m_curSelectEquipData.Component * 1000) + m_curSelectEquipData.StrengthenLevel + 1);
            if (nextLevelData == null)
            {
                return;
            }
            //取消强化的时候。直接刷
            if (IsOnclickCancleBtn)
            {
                fOld = (float)nNewExp / (float)nextLevelData.LevelUpExp;
                fNow = fOld;
                nOldExp = nNewExp;
                UpdateExp(fOld);
            }
            else
            {
                // A new value starts an animation. For example, with LevelUpExp 100 going from 40
                // to 70, fOld is 0.4 and fNow 0.7. A drop after a level-up, such as 90 to 10, sets
                // fNow to 1 so the bar first fills.
                if (nOldExp != nNewExp)
                {
                    fOld = (float)nOldExp / (float)nextLevelData.LevelUpExp;
                    fNow = (float)nNewExp / (float)nextLevelData.LevelUpExp;
                    nOldExp = nNewExp;
                    if (fOld > fNow)
                    {
                        fNow = 1;
                    }
                }
                if (fOld < fNow)
                {
                    // Rises by half the bar per second, about 0.008 per frame at 60 fps. It is
                    // clamped to the target, except when the target is a full bar.
                    fOld += Time.deltaTime * 0.5f;
                    if (fNow != 1 && fOld > fNow)
                    {
                        fOld = fNow;
                    }
                    UpdateExp(fOld);
                }
                // Once full, the bar wraps to 0 and retargets the new exp fraction. In the 90 to
                // 10 example that is 0.1 of the new level, which the following frames animate to.
                if (fOld >= 1)
                {
                    fNow = (float)nNewExp / (float)nextLevelData.LevelUpExp;
                    fOld = 0;
                    UpdateExp(fOld);
                }
            }
        }
    }

    /// <summary>
    /// Sets the bar and shows the bar effect only while the value is above 0. SetActive is called
    /// only when the state changes, not on every frame.
    /// </summary>
    public void UpdateExp(float nExp)
    {
        m_strengthenProgressBar.value = nExp;
        if (m_jinDuTiaoEffect.activeSelf != m_strengthenProgressBar.value > 0)
        {
            m_jinDuTiaoEffect.SetActive(m_strengthenProgressBar.value > 0);
        }
    }
    /// <summary>
    /// Fills cost slot 2. It is shown only when both the id and the count are positive, a stricter
    /// test than slot 1, which checks only for a negative id. Otherwise it gets a null item, is
    /// locked and its count is hidden. Its colour tags carry no alpha digits.
    /// </summary>
    private void UpdateStarUpgradeThirdCostItem(Tab_WarPetEquipStarLevelUp nextLevelData)
    {
        if (nextLevelData==null)
        {
            return;
        }

        int temp3dataId = nextLevelData.CostItemIdList[2];
        int temp3Count = nextLevelData.CostItemNumList[2];
        int temp3BackItemCount = BackPack.GetItemCountByDataId(temp3dataId);
        Games.Item.CItem temp3citem = new Games.Item.CItem();
        if (temp3dataId > 0 && temp3Count > 0)
        {
            temp3citem.ItemId = temp3dataId;
            temp3citem.ItemCount = temp3BackItemCount;
        }
        else
        {
            temp3citem = null;
        }

        m_StarUpgradeThirdCostItem.ChangeItem(temp3citem, bitNum);
        m_StarUpgradeThirdCostItem.SetBtnOnClickNoneBtn();


        if (temp3dataId > 0 && temp3Count > 0)
        {
            m_StarUpgradeThirdCostItem.SetLock(false);
            m_starUpgradeThirdCostItemNum.gameObject.SetActive(true);
            if (temp3BackItemCount < temp3Count)
            {
                m_starUpgradeThirdCostItemNum.text = string.Format("[ff5d6b]{0}[-][5fffb9]/{1}[-]", temp3BackItemCount, temp3Count);
            }
            else
            {
                m_starUpgradeThirdCostItemNum.text = string.Format("[5fffb9]{0}[-][5fffb9]/{1}[-]", temp3BackItemCount, temp3Count);
            }
        }
        else
        {
            m_StarUpgradeThirdCostItem.SetLock(true);
            m_starUpgradeThirdCostItemNum.gameObject.SetActive(false);
        }
    }
}
