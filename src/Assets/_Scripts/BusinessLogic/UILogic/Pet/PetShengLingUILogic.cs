using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Games.BackPack;
using Games.Pet;

/// <summary>
/// 神灵强化
/// </summary>
public class PetShengLingUILogic : ComponentBase
{
    #region Inspector

    // 神灵列表 -左侧列表内容
    private GameObject m_ShengLingRoot = null;

    // 强化按钮
    private GameObject m_QHBtn = null;
    private GameObject m_QHUnBtn = null;

    // 进阶按钮
    private GameObject m_JieBtn = null;
    private GameObject m_JieUnBtn = null;

    // 战斗力
    private CombatShow m_CombatShow = null;

    // 强化界面
    private GameObject m_QiangHuaPanel = null;
    /// <summary>
    /// After InitInspector these lists hold four slots: three bound here plus one from lst[69] to
    /// lst[73]. Slot 0 shows the strengthen level, and slots 1 to 3 show AttrIdList entries 0 to 2.
    /// The value, arrow, next-value and effect lists follow the same indexing.
    /// </summary>
    private List<UILabel> m_QHAttrNameList = null;
    private List<UILabel> m_QHAttrValueList = null;
    private List<GameObject> m_QHArrowList = null;
    private List<UILabel> m_QHNextValueList = null;
    private List<GameObject> m_QHEffectRoots = null;
    // 顶部红点
    private GameObject m_TopRightQHRedPoint = null;
    private GameObject m_TopRightJieRedPoint = null;

    // 激活界面
    private GameObject m_JiHuoRoot = null;
    private UILabel m_JiHuoLimit = null;
    private GameObject m_JiHuhoBtn = null;
    private GameObject m_JiHuoUnBtn = null;
    private GameObject m_JiHuoRedPoint = null;

    // 满级界面
    private GameObject m_FullLevelObj = null;

    // 强化界面
    private GameObject m_QiangHuaRoot = null;
    /// <summary>
    /// Template slot for strengthen costs. InitQHItemGrid passes it to GetOrCreateGo, and its
    /// parent is the grid that holds the cost slots.
    /// </summary>
    private GameObject m_QHNeedItemObj = null;
    private GameObject m_QHRedPoint = null;
    private UIGrid m_QHItemGrid = null;

    // 升阶界面
    private GameObject m_JiePanel = null;

    // 升阶中间星星
    private List<GameObject> m_JieStarList = null;
    // 升阶中间空星星
    private List<GameObject> m_JieEmptyStarList = null;
    // 升阶星数特效
    private List<GameObject> m_JieStarEffectRoots = null;
    // 升阶非满级
    private GameObject m_JieRoot = null;
    /// <summary>
    /// Three slots. Slot 0 shows the step row, and slots 1 and 2 show the first two AttrIdList
    /// entries of the step row. The value, arrow, next-value and effect lists use the same
    /// indexing.
    /// </summary>
    private List<UILabel> m_JieAttrNameList = null;
    private List<UILabel> m_JieAttrValueList = null;
    private List<GameObject> m_JieArrowList = null;
    private List<UILabel> m_JieNextValueList = null;
    private List<GameObject> m_JieEffectRoots = null;

    /// <summary>
    /// Template slot for step costs. InitStepItemGrid passes its GameObject to GetOrCreateGo, and
    /// its parent is m_StepItemGrid.
    /// </summary>
    private UIItemCtrl m_JieNeedItemCtrl = null;
    //升阶按钮(必备道具)
    private GameObject m_StepUpBtn = null;
    private GameObject m_StepRedPoint = null;
    private GameObject m_StepUnBtn = null;

    // 突破按钮
    private GameObject m_TuPoBtn = null;
    private GameObject m_TuPoRedPoint = null;
    private UIGrid m_StepItemGrid = null;
    //神灵技能
    private GameObject m_SkillRoot = null;

    //激活的标题
    private GameObject m_JiHuoTitle = null;
    //激活的道具
    private UIItemCtrl m_JHNeedItemCtrl = null;

    //强化界面魂技能和坡零界面魂技能混用
    private UILabel m_TotalTitle = null;
    /// <summary>
    /// m_TotalLevel shows the summed level from GetAllShengLingEquipLvl. m_QiangHuaTitle,
    /// m_PoLingBtn and m_QiangHuaBtn switch between the normal strengthen display and the
    /// special-level display in UpdateQiangHuaPanel.
    /// </summary>
    private UILabel m_TotalLevel = null;
    private UILabel m_QiangHuaTitle = null;
    private GameObject m_PoLingBtn = null;
    private GameObject m_PoLingRedPoint = null;
    private GameObject m_QiangHuaBtn = null;
    /// <summary>
    /// 神灵相关特效
    /// </summary>
    private GameObject ItemDelEffectPrefab = null;
    private Transform ItemDelEffectJiHuoParent = null;
    private GameObject ItemDelEffectJiHuo = null;
    private Transform ItemDelEffectQiangHuaParent = null;
    private GameObject ItemDelEffectQiangHua = null;
    private Transform ItemDelEffectShengJieParent = null;
    private GameObject ItemDelEffectShengJie = null;

    /// <summary>
    /// Root passed to UIAnimationUtil.Animation_6 when Awake runs.
    /// </summary>
    private GameObject m_RightTweenRoot = null;
    private UILabel m_setUpTitleName = null;

    #endregion

    /// <summary>
    /// A getter that goes through GameManager on each access, so it reads whatever PetData the
    /// player data pool holds at that moment.
    /// </summary>
    private PetData PetData { get { return GameManager.gameManager.PlayerDataPool.PetData; } }   // 玩家的宠物数据

    /// <summary>
    /// The player's unit for the selected entry, taken from PetData.GetShengLingItem or from a
    /// server event. Null means the entry is not unlocked, which sends both panel refreshes into
    /// their activation or preview branch.
    /// </summary>
    private SMDShengLingUnit m_Item = null;
    /// <summary>
    /// 当前选中的神灵配置
    /// </summary>
    private Tab_ShengLingBase m_Data = null;
    /// <summary>
    /// 子神灵列表
    /// </summary>
    private List<ShengLingItem> m_ShengLingItemList = null;
    /// <summary>
    /// Computed once in Awake, before InitInspector, and passed to every UIItemCtrl.ChangeItem call
    /// for required items.
    /// </summary>
    private int m_BitNum1;

    /// <summary>
    /// Binds widgets by fixed index from the AttributeList on this GameObject, so the prefab's list
    /// order acts as a contract. m_lstGameObj must hold the expected objects at the indices used
    /// here, up to 95, and m_lstUIButton must hold them at 0 to 8, or Awake fails while binding.
    /// </summary>
    private void InitInspector()
    {
        // The capacity is only a starting size. UpdateLeftList adds one entry for each child that
        // has a config.
        m_ShengLingItemList = new List<ShengLingItem>(10);
        var InspectorData = transform.GetComponent<AttributeList>();
        List<GameObject> lst = InspectorData.m_lstGameObj;
        m_ShengLingRoot = lst[0];
        m_QHBtn = lst[1];
        m_QHUnBtn = lst[2];
        m_JieBtn = lst[3];
        m_JieUnBtn = lst[4];

        // The combat display is a clone of lst[82] parented under lst[81]. The CombatShow
        // reference comes from CheckAndAddComp on that clone.
        var combatObj = GameObject.Instantiate<GameObject>(lst[82], lst[81].transform);
        m_CombatShow = CheckAndAddComp<CombatShow>(combatObj);
        m_QiangHuaPanel = lst[6];

        m_QHAttrNameList = new List<UILabel>();
        m_QHAttrNameList.Add(lst[7].GetComponent<UILabel>());
        m_QHAttrNameList.Add(lst[8].GetComponent<UILabel>());
        m_QHAttrNameList.Add(lst[9].GetComponent<UILabel>());
        m_QHAttrValueList = new List<UILabel>();
        m_QHAttrValueList.Add(lst[10].GetComponent<UILabel>());
        m_QHAttrValueList.Add(lst[11].GetComponent<UILabel>());
        m_QHAttrValueList.Add(lst[12].GetComponent<UILabel>());
        m_QHArrowList = new List<GameObject>();
        m_QHArrowList.Add(lst[13]);
        m_QHArrowList.Add(lst[14]);
        m_QHArrowList.Add(lst[15]);
        m_QHNextValueList = new List<UILabel>();
        m_QHNextValueList.Add(lst[16].GetComponent<UILabel>());
        m_QHNextValueList.Add(lst[17].GetComponent<UILabel>());
        m_QHNextValueList.Add(lst[18].GetComponent<UILabel>());
        m_QHEffectRoots = new List<GameObject>();
        m_QHEffectRoots.Add(lst[19]);
        m_QHEffectRoots.Add(lst[20]);
        m_QHEffectRoots.Add(lst[21]);

        m_TopRightQHRedPoint = lst[22];
        m_TopRightJieRedPoint = lst[23];


        m_JiHuoRoot = lst[24];
        m_JiHuoLimit = lst[25].GetComponent<UILabel>();
        m_JiHuhoBtn = lst[26];
        m_JiHuoUnBtn = lst[27];
        m_JiHuoRedPoint = lst[28];

        m_FullLevelObj = lst[29];

        m_QiangHuaRoot = lst[30];
        m_QHNeedItemObj = lst[31];
        // The grid is the template's parent, so the cost slots built by InitQHItemGrid sit beside
        // m_QHNeedItemObj.
        m_QHItemGrid = m_QHNeedItemObj.transform.parent.GetComponent<UIGrid>();
        m_QHRedPoint = lst[32];

        m_JiePanel = lst[33];
        m_JieStarList = new List<GameObject>();
        m_JieStarList.Add(lst[34]);
        m_JieStarList.Add(lst[35]);
        m_JieStarList.Add(lst[36]);
        m_JieStarList.Add(lst[37]);
        m_JieStarList.Add(lst[38]);
        m_JieEmptyStarList = new List<GameObject>();
        // The empty-star objects come from lst[90] to lst[94], while the filled stars come from
        // lst[34] to lst[38]. InitJieStarCount shows only the empty star whose index equals the
        // star count.
        m_JieEmptyStarList.Add(lst[90]);
        m_JieEmptyStarList.Add(lst[91]);
        m_JieEmptyStarList.Add(lst[92]);
        m_JieEmptyStarList.Add(lst[93]);
        m_JieEmptyStarList.Add(lst[94]);
        m_JieStarEffectRoots = new List<GameObject>();
        m_JieStarEffectRoots.Add(lst[39]);
        m_JieStarEffectRoots.Add(lst[40]);
        m_JieStarEffectRoots.Add(lst[41]);
        m_JieStarEffectRoots.Add(lst[42]);
        m_JieStarEffectRoots.Add(lst[43]);
        m_JieRoot = lst[44];
        m_JieAttrNameList = new List<UILabel>();
        m_JieAttrNameList.Add(lst[45].GetComponent<UILabel>());
        m_JieAttrNameList.Add(lst[46].GetComponent<UILabel>());
        m_JieAttrNameList.Add(lst[47].GetComponent<UILabel>());
        m_JieAttrValueList = new List<UILabel>();
        m_JieAttrValueList.Add(lst[48].GetComponent<UILabel>());
        m_JieAttrValueList.Add(lst[49].GetComponent<UILabel>());
        m_JieAttrValueList.Add(lst[50].GetComponent<UILabel>());
        m_JieArrowList = new List<GameObject>();
        m_JieArrowList.Add(lst[51]);
        m_JieArrowList.Add(lst[52]);
        m_JieArrowList.Add(lst[53]);
        m_JieNextValueList = new List<UILabel>();
        m_JieNextValueList.Add(lst[54].GetComponent<UILabel>());
        m_JieNextValueList.Add(lst[55].GetComponent<UILabel>());
        m_JieNextValueList.Add(lst[56].GetComponent<UILabel>());
        m_JieEffectRoots = new List<GameObject>();
        m_JieEffectRoots.Add(lst[57]);
        m_JieEffectRoots.Add(lst[58]);
        m_JieEffectRoots.Add(lst[59]);
        m_JieNeedItemCtrl = CheckAndAddComp<UIItemCtrl>(lst[60]);
        // As with the strengthen grid, the step grid is the parent of its template slot.
        m_StepItemGrid = m_JieNeedItemCtrl.transform.parent.GetComponent<UIGrid>();
        m_StepUpBtn = lst[61];
        m_StepRedPoint = lst[62];
        m_StepUnBtn = lst[63];

        m_TuPoBtn = lst[64];
        m_TuPoRedPoint = lst[65];

        m_SkillRoot = lst[66];


        m_JiHuoTitle = lst[67];
        m_JHNeedItemCtrl = CheckAndAddComp<UIItemCtrl>(lst[68]);
        //补强化界面缺少的需求
        m_QHAttrNameList.Add(lst[69].GetComponent<UILabel>());
        m_QHAttrValueList.Add(lst[70].GetComponent<UILabel>());
        m_QHArrowList.Add(lst[71]);
        m_QHNextValueList.Add(lst[72].GetComponent<UILabel>());
        m_QHEffectRoots.Add(lst[73]);

        m_TotalTitle = lst[74].GetComponent<UILabel>();
        m_TotalLevel = lst[75].GetComponent<UILabel>();
        m_QiangHuaTitle = lst[76].GetComponent<UILabel>();
        m_PoLingBtn = lst[77];
        m_PoLingRedPoint = lst[78];
        m_QiangHuaBtn = lst[79];

        m_RightTweenRoot = lst[80];

        ItemDelEffectPrefab = lst[83];
        ItemDelEffectJiHuoParent = lst[84].transform;
        ItemDelEffectQiangHuaParent = lst[85].transform;
        ItemDelEffectShengJieParent = lst[86].transform;

        m_setUpTitleName = lst[95].GetComponent<UILabel>();

        // Button 1 only switches to the strengthen tab and plays a sound. Buttons 5 and 6 both
        // send the strengthen request, and buttons 7 and 8 both send the step request, so the
        // normal and special-level variants each share one handler.
        InspectorData.m_lstUIButton[0].onClick.Add(new EventDelegate(ShuoMingBtnOnClick));
        InspectorData.m_lstUIButton[1].onClick.Add(new EventDelegate(QiangHuaSound));
        InspectorData.m_lstUIButton[2].onClick.Add(new EventDelegate(JieBtnOnClick));

        InspectorData.m_lstUIButton[3].onClick.Add(new EventDelegate(HelpBtnOnClick));
        InspectorData.m_lstUIButton[4].onClick.Add(new EventDelegate(JiHuoBtnOnClick));
        //强化界面魂技能和坡零界面魂技能混用
        InspectorData.m_lstUIButton[5].onClick.Add(new EventDelegate(QHBtnOnClick));
        //强化界面魂技能和坡零界面魂技能混用
        InspectorData.m_lstUIButton[6].onClick.Add(new EventDelegate(QHBtnOnClick));
        InspectorData.m_lstUIButton[7].onClick.Add(new EventDelegate(StepUpBtnOnClick));
        //强化界面魂技能和坡零界面魂技能混用
        InspectorData.m_lstUIButton[8].onClick.Add(new EventDelegate(StepUpBtnOnClick));
    }
    /// <summary>
    /// Order matters here. m_BitNum1 must exist before any cost slot is built. InitInspector must
    /// bind the widgets before UpdateLeftList fills the list, and the list must be filled before
    /// OnEnable's OnShow selects an entry from it.
    /// </summary>
    public override void Awake()
    {
        m_BitNum1 = Utils.GetBitNumOfItemShowTypeList(1504);
        InitInspector();
        UpdateLeftList();
        OnEnable();

        UIAnimationUtil.Animation_6(m_RightTweenRoot, 280, 0.3f);

    }
    /// <summary>
    /// Each handler registered here has a matching removal in OnDisable. Event_UpdateItem is routed
    /// to UpdateShengLingRedPoint so the list red points follow backpack changes.
    /// </summary>
    public override void OnEnable()
    {
        //升阶特殊等级需要
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetSelectAllFalse, SetSelectAllFalse);
        CEventManager.Instance.RegisterEvent<SMDShengLingUnit>(EEventType.Event_OnShengLingUnLock, OnShengLingUnLock);
        CEventManager.Instance.RegisterEvent<SMDShengLingUnit>(EEventType.Event_OnShengLingLevelUp, OnShengLingLevelUp);
        CEventManager.Instance.RegisterEvent<SMDShengLingUnit>(EEventType.Event_OnShengLingJieLvlUp, OnShengLingJieLvlUp);

        CEventManager.Instance.RegisterEvent<EShengLingPanelType, int>(EEventType.Event_ShowShengLingPanel, ShowShengLingPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShengLingRedPoint, UpdateShengLingRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateShengLingRedPoint);
        // Runs on every enable after the handlers are registered, so reopening the panel reapplies
        // the jump code or the default selection.
        OnShow();
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetSelectAllFalse, SetSelectAllFalse);
        CEventManager.Instance.UnRegisterEvent<SMDShengLingUnit>(EEventType.Event_OnShengLingUnLock, OnShengLingUnLock);
        CEventManager.Instance.UnRegisterEvent<SMDShengLingUnit>(EEventType.Event_OnShengLingLevelUp, OnShengLingLevelUp);
        CEventManager.Instance.UnRegisterEvent<SMDShengLingUnit>(EEventType.Event_OnShengLingJieLvlUp, OnShengLingJieLvlUp);

        CEventManager.Instance.UnRegisterEvent<EShengLingPanelType, int>(EEventType.Event_ShowShengLingPanel, ShowShengLingPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShengLingRedPoint, UpdateShengLingRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateShengLingRedPoint);
    }

    /// <summary>
    /// 界面显示
    /// </summary>
    public void OnShow()
    {
        // The cached UI info packs a jump request: jumpIndex is the value / 10000 and jumpType is
        // (value / 100) % 100. For 30205, jumpIndex = 3 and jumpType = 302 % 100 = 2; the last two
        // digits are not used here.
        int intoParentUI = UIManager.GetCacheUIInfo();
        int jumpIndex = intoParentUI / 10000;
        int jumpType = (intoParentUI / 100) % 100;

        // Any jumpType above zero goes to JumpPanel. Zero or a negative value falls back to the
        // default pick in OnOpenUI.
        if (jumpType > 0)
        {
            JumpPanel(jumpType, jumpIndex);
        }
        else
        {
            OnOpenUI();
        }

        //清理打开堆栈
        UIManager.AddCacheUIInfo(2);

        EffectManager.Instance.RemoveByGroupName("ShengLingEffect");

        // The total is summed over every owned entry, so it is refreshed here whichever tab
        // opened.
        UpdateCombatPower(ECombatPowerType.Type_QiangHua);
    }


    /// <summary>
    /// Calls OnDisable so the event handlers are also unregistered when the component is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }
    #region 外部获取
    /// <summary>
    /// 跳转标签（Desc：1：qiliQH，2：sanshenQH，3：shenglingJie）
    /// </summary>
    /// <param name="nType"></param>
    /// <param name="nIndex"></param>
    public void JumpPanel(int nType, int nIndex)
    {
        // Types 1 and 2 ignore nIndex. Every other type, including unknown values, opens the step
        // tab and treats nIndex as a list position.
        if (nType == 1)
        {
            QiLingQH_Step_1();
            return;
        }
        if (nType == 2)
        {
            SanShengQH_Step_1();
            return;
        }
        ShengLingJie_Step_1(nIndex);
    }

    /// <summary>
    /// 选中祈灵祝福强化界面
    /// </summary>
    private void QiLingQH_Step_1()
    {
        // The count guard lets an empty list still switch to the strengthen tab, keeping whatever
        // selection exists.
        if (m_ShengLingItemList.Count > 0)
            m_ShengLingItemList[0].ItemBtnOnClick();
        QianHuaBtnOnClick();
    }
    /// <summary>
    /// 选中三圣界面强化界面
    /// </summary>
    private void SanShengQH_Step_1()
    {
        // Index 7 is the eighth list entry. With fewer than eight entries, only the tab switch
        // happens.
        if (m_ShengLingItemList.Count > 7)
            m_ShengLingItemList[7].ItemBtnOnClick();
        QianHuaBtnOnClick();
    }
    /// <summary>
    /// 选中神链升阶界面
    /// </summary>
    private void ShengLingJie_Step_1(int nIndex)
    {
        // nIndex is a position in m_ShengLingItemList, not a config Id. An out-of-range value
        // keeps the current selection and only opens the step tab.
        if (nIndex >= 0 && nIndex < m_ShengLingItemList.Count)
            m_ShengLingItemList[nIndex].ItemBtnOnClick();
        JieBtnOnClick();
    }
    #endregion

    /// <summary>
    /// 左侧神灵列表
    /// </summary>
    void UpdateLeftList()
    {
        // Clearing first lets this method run again without adding duplicates.
        m_ShengLingItemList.Clear();
        List<SMDShengLingUnit> lst = GameManager.gameManager.PlayerDataPool.PetData.ShengLingList;
        for (int i = 0; i < m_ShengLingRoot.transform.childCount; ++i)
        {
            // Child i is paired with config Id i + 1, so the children under m_ShengLingRoot must
            // be ordered by config Id. The server-result handlers reach a child with
            // GetChild(vItem.Id - 1) on the same assumption.
            var config = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(i + 1);
            // A missing config skips the child without adding it. That shifts later list positions
            // relative to child indexes, and so relative to the positions JumpPanel selects.
            if (config == null)
                continue;

            var trans = m_ShengLingRoot.transform.GetChild(i);
            var item = PetData.GetShengLingItem(config.Id);
            var ctrl = CheckAndAddComp<ShengLingItem>(trans.gameObject);
            // The list build passes false here, while OnShengLingUnLock passes true when it
            // re-initialises the entry it just unlocked.
            ctrl.InitShengLingItem(item, config, false);
            m_ShengLingItemList.Add(ctrl);
        }
        m_TotalTitle.text = StrDictionary.GetClientDictionaryString(16025, string.Empty);
        UpdateTotalLevel();
    }

    void OnOpenUI()
    {
        // Starts from the first entry and replaces it with the first entry that can be activated,
        // strengthened or stepped up. For example, if only the fourth entry can be strengthened,
        // the fourth is selected. An empty list selects nothing.
        ShengLingItem firstItem = null;
        // 都未解锁时。选神灵背吞时候没有神灵解锁，会默认调第一个
        for (int i = 0; i < m_ShengLingItemList.Count; i++)
        {
            var childItem = m_ShengLingItemList[i];
            if (firstItem == null)
            {
                firstItem = childItem;
            }

            if (GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJH(childItem.Id) ||
                   GameManager.gameManager.PlayerDataPool.PetData.CanShengLingQH(childItem.Id) ||
                   GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJie(childItem.Id))
            {
                firstItem = childItem;
                break;
            }
        }

        if (firstItem != null)
        {
            firstItem.ItemBtnOnClick2();
        }
    }

    // 说明按钮
    public void ShuoMingBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        string voMsg = StrDictionary.GetClientDictionaryString(16004);
        HelpTipsUI.OpenWaitBox(StrDictionary.GetClientDictionaryString(16005), voMsg, NGUIText.Alignment.Left);
    }

    /// <summary>
    /// 更新左侧红点逻辑
    /// </summary>
    private void UpdateShengLingRedPoint()
    {
        // Walks the child transforms rather than m_ShengLingItemList, so children skipped for lack
        // of a config also have UpdateRedPoint called. The top-right and panel red points are set
        // elsewhere, by the panel refresh methods and the result handlers.
        for (int i = 0; i < m_ShengLingRoot.transform.childCount; ++i)
        {
            var trans = m_ShengLingRoot.transform.GetChild(i);
            var ctrl = CheckAndAddComp<ShengLingItem>(trans.gameObject);
            ctrl.UpdateRedPoint();
        }
    }

    /// <summary>
    /// 设置全部不选中
    /// </summary>
    private void SetSelectAllFalse()
    {
        // Deselects every child under the list root, including any child without a config.
        for (int i = 0; i < m_ShengLingRoot.transform.childCount; ++i)
        {
            var trans = m_ShengLingRoot.transform.GetChild(i);
            var ctrl = CheckAndAddComp<ShengLingItem>(trans.gameObject);
            ctrl.SetSelect(false);
        }
    }

    private void UpdateCombatPower(ECombatPowerType eType)
    {
        // Adds value * Ratio over every attribute of each owned entry's strengthen row and step
        // row. Example: a strengthen row with values 100 and 50 at ratios 2 and 0.5 gives 225; a
        // step row adding 30 at ratio 1 brings the total to 255.
        float tmpPower = 0.0f;
        var slData = DataInstance<Tab_ShengLingBase>.Instance.ListData;
        for (int i = 0; i < slData.Count; i++)
        {
            var item = GameManager.gameManager.PlayerDataPool.PetData.GetShengLingItem(slData[i].Id);
            // Entries the player has not unlocked contribute nothing.
            if (item == null)
            {
                continue;
            }
            // For entry 3 at level 12, the row id is 100000 + 3 * 1000 + 12 = 103012.
            var qhDataCur = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById((100000 + slData[i].Id * 1000 + item.Level));
            if (qhDataCur != null)
            {
                for (int n = 0; n < qhDataCur.AttrIdList.Count; ++n)
                {
                    // -1 marks an empty attribute slot. Every other id is expected to have a
                    // Tab_AttrPowerBase row, since its Ratio is read directly.
                    if (qhDataCur.AttrIdList[n] == -1)
                        continue;
                    tmpPower += qhDataCur.AttrValueList[n] * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById((int)qhDataCur.AttrIdList[n]).Ratio;
                }

                // The step row is read only inside this block, so an entry without a strengthen
                // row adds neither row. For entry 3 at step 4, the id is 200000 + 3000 + 4 =
                // 203004.
                var jieDataCur = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById((200000 + slData[i].Id * 1000 + item.Step));
                if (jieDataCur != null)
                {
                    for (int n = 0; n < jieDataCur.AttrIdList.Count; ++n)
                    {
                        if (jieDataCur.AttrIdList[n] == -1)
                            continue;
                        tmpPower += jieDataCur.AttrValueList[n] * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById((int)jieDataCur.AttrIdList[n]).Ratio;
                    }
                }
            }
        }
        // The cast truncates toward zero, so 255.9 is shown as 255.
        int finalPower = (int)tmpPower;

        if (m_CombatShow != null)
            m_CombatShow.SetCombat(finalPower, false);
    }

    #region 强化

    /// <summary>
    /// The tab buttons come in pairs. An active m_QHUnBtn marks the strengthen tab as selected, and
    /// ShowShengLingPanel reads that flag for Type_Invalid to keep the current tab.
    /// </summary>
    public void QianHuaBtnOnClick()
    {
        //更新界面按钮
        m_QHBtn.SetActive(false);
        m_QHUnBtn.SetActive(true);
        m_JieBtn.SetActive(true);
        m_JieUnBtn.SetActive(false);

        UpdateQiangHuaPanel();
    }

    /// <summary>
    /// Bound to button 1. QianHuaBtnOnClick plays no sound itself, so the sound is added here, and
    /// the jump paths that call QianHuaBtnOnClick directly stay silent.
    /// </summary>
    public void QiangHuaSound()
    {
        QianHuaBtnOnClick();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }

    #endregion

    #region 升阶

    /// <summary>
    /// Mirror of QianHuaBtnOnClick for the step tab. It plays the click sound itself, so step-tab
    /// jumps through ShengLingJie_Step_1 also play it.
    /// </summary>
    public void JieBtnOnClick()
    {
        // 更新界面按钮
        m_QHBtn.SetActive(true);
        m_QHUnBtn.SetActive(false);
        m_JieBtn.SetActive(false);
        m_JieUnBtn.SetActive(true);

        UpdateJiePanel();
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
    }
    #endregion

    /// <summary>
    /// 执行某个操作以及跳转到某个界面
    /// </summary>
    /// <param name="eType"></param>
    /// <param name="nItemId"></param>
    public void ShowShengLingPanel(EShengLingPanelType eType, int nItemId)
    {
        // nItemId is a config Id. An unknown Id sets m_Data to null, leaves m_Item unchanged and
        // redraws nothing.
        m_Data = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(nItemId);
        if (m_Data == null)
            return;

        // The top-right strengthen red point covers both activation and strengthening, while the
        // step red point covers step readiness only. The three server-result handlers recompute
        // both in the same way.
        m_TopRightQHRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJH(nItemId) ||
            GameManager.gameManager.PlayerDataPool.PetData.CanShengLingQH(nItemId));
        m_TopRightJieRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJie(nItemId));

        var item = GameManager.gameManager.PlayerDataPool.PetData.GetShengLingItem(nItemId);
        // m_Item is null for a locked entry. Both panel refreshes handle that through their
        // activation or preview branch.
        m_Item = item;
        switch (eType)
        {
            // Type_Invalid redraws whichever tab is current. JiHuo and QiangHua both open the
            // strengthen tab, since activation is shown inside it.
            case EShengLingPanelType.Type_Invalid:
            {
                if (m_QHUnBtn.activeSelf)
                {
                    UpdateQiangHuaPanel();
                }
                else
                {
                    UpdateJiePanel();
                }
            }
            break;
            case EShengLingPanelType.Type_JiHuo:
            {
                QianHuaBtnOnClick();
            }
            break;
            case EShengLingPanelType.Type_QiangHua:
            {
                QianHuaBtnOnClick();
            }
            break;
            case EShengLingPanelType.Type_Jie:
            {
                JieBtnOnClick();
            }
            break;
        }
    }

    /// <summary>
    /// 激活神灵
    /// </summary>
    /// <param name="vItem"></param>
    private void OnShengLingUnLock(SMDShengLingUnit vItem)
    {
        // Runs on Event_OnShengLingUnLock with the newly unlocked unit. The unit becomes m_Item,
        // so the strengthen panel below leaves its activation branch.
        m_Data = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(vItem.Id);
        if (m_Data == null)
            return;

        m_TopRightQHRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJH(vItem.Id) ||
            GameManager.gameManager.PlayerDataPool.PetData.CanShengLingQH(vItem.Id));
        m_TopRightJieRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJie(vItem.Id));

        m_Item = vItem;
        // Uses the child-to-Id pairing set up in UpdateLeftList, so vItem.Id must lie between 1
        // and the child count.
        var trans = m_ShengLingRoot.transform.GetChild(vItem.Id - 1);
        ShengLingItem ctrl = CheckAndAddComp<ShengLingItem>(trans.gameObject);
        ctrl.InitShengLingItem(vItem, m_Data, true);
        ctrl.PlayJHEffect();
        // The refresh hides every effect root and clears QHEffect, so the activation effects below
        // must be created after it.
        UpdateQiangHuaPanel();

        //播放激活特效
        for (int i = 0; i < m_QHEffectRoots.Count; ++i)
        {
            m_QHEffectRoots[i].SetActive(true);
            // Grouped under QHEffect so the next panel refresh removes them.
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", m_QHEffectRoots[i], 0,
                "QHEffect");
        }
        UpdateTotalLevel();

        //播放激活需要道具扣除
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_djshiyong_01", m_JHNeedItemCtrl.gameObject, 0, "QHEffect");
    }

    public void JiHuoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        // With no selection, the click only plays the sound.
        if (m_Data != null)
        {
            // 道具判断
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_Data.ItemId) < m_Data.ItemCount)
            {
                // 11647：需要的道具不足
                MessageTipManager.ShowTips(11647);
                return;
            }

            // Each request in this class sets the same 0.5 value before sending.
            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;

            CG_ShengLingUnLock info = new CG_ShengLingUnLock();
            info.Id = m_Data.Id;
            // The panel changes only when Event_OnShengLingUnLock arrives and OnShengLingUnLock
            // runs.
            NetworkSystem.Instance.SendMessage(info);
        }
    }

    /// <summary>
    /// 更新总等级
    /// </summary>
    private void UpdateTotalLevel()
    {
        // Called after the list is built and after unlock and level-up results. The step-up
        // handler does not call it.
        m_TotalLevel.text = GameManager.gameManager.PlayerDataPool.PetData.GetAllShengLingEquipLvl().ToString();
    }

    /// <summary>
    /// 强化神灵
    /// </summary>
    /// <param name="vItem"></param>
    private void OnShengLingLevelUp(SMDShengLingUnit vItem)
    {
        m_Data = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(vItem.Id);
        if (m_Data == null)
            return;

        m_TopRightQHRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJH(vItem.Id) ||
            GameManager.gameManager.PlayerDataPool.PetData.CanShengLingQH(vItem.Id));
        m_TopRightJieRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJie(vItem.Id));

        // The event's unit replaces m_Item before the child entry and the panel are redrawn, so
        // both show the new level.
        m_Item = vItem;
        var trans = m_ShengLingRoot.transform.GetChild(vItem.Id - 1);
        ShengLingItem ctrl = CheckAndAddComp<ShengLingItem>(trans.gameObject);
        ctrl.InitShengLingItem(vItem, m_Data, false);
        ctrl.PlayQHEffect();
        UpdateQiangHuaPanel();

        EffectManager.Instance.RemoveByGroupName("QHEffect");

        // Compares the new level's row with the previous level's row. Slot 0 always animates, and
        // slot i animates only when attribute i - 1 changed. Example: values 100,50,10 going to
        // 120,50,10 animate slots 0 and 1 only.
        var data = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById((100000 + m_Data.Id * 1000 + m_Item.Level));
        var lastData = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById((100000 + m_Data.Id * 1000 + m_Item.Level - 1));

        // If either row is missing, for example when there is no row for the previous level, no
        // attribute or cost effects play.
        if (lastData != null && data != null)
        {
            //播放激活特效
            for (int i = 0; i < m_QHEffectRoots.Count; ++i)
            {
                if (i == 0)
                {
                    m_QHEffectRoots[i].SetActive(true);
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", m_QHEffectRoots[i], 0,
                        "QHEffect");
                }
                else
                {
                    // This index reaches AttrValueList[2], so each row needs at least three
                    // values.
                    if (lastData.AttrValueList[i - 1] != data.AttrValueList[i - 1])
                    {
                        m_QHEffectRoots[i].SetActive(true);
                        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", m_QHEffectRoots[i], 0,
                            "QHEffect");
                    }
                }
            }

            //播放道具扣除
            UpdateCostItemEffect(m_QHItemGrid);
        }
        UpdateTotalLevel();
    }

    /// <summary>
    /// 更新强化界面
    /// </summary>
    private void UpdateQiangHuaPanel()
    {
        // Both effect groups are cleared on every redraw, so effects from the other tab or an
        // earlier selection do not linger. Callers that want effects create them after this method
        // returns.
        EffectManager.Instance.RemoveByGroupName("QHEffect");
        EffectManager.Instance.RemoveByGroupName("m_JieEffect");

        m_JiePanel.SetActive(false);
        m_QiangHuaPanel.SetActive(true);

        // All three sub-roots start hidden. The locked branch re-shows the activation root;
        // otherwise the strengthen root is shown, or is swapped for the full-level object at the
        // cap.
        m_JiHuoRoot.SetActive(false);
        m_QiangHuaRoot.SetActive(false);
        m_FullLevelObj.SetActive(false);

        for (int i = 0; i < m_QHEffectRoots.Count; ++i)
            m_QHEffectRoots[i].SetActive(false);

        // A locked entry previews level 1 from row 100000 + Id * 1000 + 1, with no arrows; for
        // entry 5 that is row 105001. m_Data must already be set before this method runs.
        if (m_Item == null)
        {
            m_JiHuoRoot.SetActive(true);
            var data = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById((100000 + m_Data.Id * 1000 + 1));
            if (data == null)
                return;

            // 等级属性特殊显示
            m_QHAttrNameList[0].gameObject.SetActive(true);
            m_QHAttrNameList[0].text = StrDictionary.GetClientDictionaryString(1662347);
            m_QHAttrValueList[0].text = "1";
            m_QHArrowList[0].SetActive(false);
            m_QHNextValueList[0].text = string.Empty;

            // 其他属性
            for (int i = 0; i < data.AttrIdList.Count; ++i)
            {
                int nIndex = i + 1;
                int att = data.AttrIdList[i];
                int nValue = data.AttrValueList[i];
                if (att != -1)
                {
                    m_QHAttrNameList[nIndex].gameObject.SetActive(true);
                    m_QHAttrNameList[nIndex].text = UITool.GetFormatAttrName(att, true) + ":";
                    m_QHAttrValueList[nIndex].text = UIManager.GetAttrValueTxt(nValue, (EPropertyType)att);
                    m_QHArrowList[nIndex].SetActive(false);
                    m_QHNextValueList[nIndex].text = string.Empty;
                }
                else
                {
                    m_QHAttrNameList[nIndex].gameObject.SetActive(false);
                }
            }

            //激活字样
            m_JiHuoUnBtn.SetActive(false);
            m_JiHuhoBtn.SetActive(false);
            m_JiHuoRedPoint.SetActive(false);

            // Below UnlockLevel, the requirement shows in the first NGUI colour tag and the
            // disabled button appears. Otherwise the enabled button and its red point appear, and
            // an UnlockLevel of 0 shows a plain string without any level.
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level < m_Data.UnlockLevel)
            {
                // 等级判断
                m_JiHuoLimit.text = "[FF5D6B]" + Utils.GetLvlString(m_Data.UnlockLevel) + StrDictionary.GetClientDictionaryString(1662348);
                m_JiHuoUnBtn.SetActive(true);
            }
            else
            {
                if(m_Data.UnlockLevel == 0)
                {
                    m_JiHuoLimit.text = StrDictionary.GetClientDictionaryString(1662349);
                }
                else
                {
                    m_JiHuoLimit.text = "[5FFFB9]" + Utils.GetLvlString(m_Data.UnlockLevel) + StrDictionary.GetClientDictionaryString(1662348);

                }
                m_JiHuhoBtn.SetActive(true);
                m_JiHuoRedPoint.SetActive(true);
            }

            // 需要道具
            if (m_Data.ItemId != -1)
            {
                m_JiHuoTitle.SetActive(true);
                m_JHNeedItemCtrl.gameObject.SetActive(true);
                int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_Data.ItemId);
                var item = new CItem();
                item.ItemId = m_Data.ItemId;
                item.ItemCount = nCount;
                item.ItemShowGetPath = true;
                m_JHNeedItemCtrl.SetNeedCount(m_Data.ItemCount, true, false);
                m_JHNeedItemCtrl.ChangeItem(item, m_BitNum1);
                m_JHNeedItemCtrl.SetBtnOnClickNoneBtn();

                if (nCount < m_Data.ItemCount)
                {
                    m_JiHuoRedPoint.SetActive(false);
                }
                else
                {
                    m_JiHuoRedPoint.SetActive(true);
                }
            }
            else
            {
                m_JiHuoTitle.SetActive(false);
                m_JHNeedItemCtrl.gameObject.SetActive(false);
            }
        }
        else
        {
            m_QiangHuaRoot.SetActive(true);
            m_QiangHuaBtn.SetActive(false);
            m_PoLingBtn.SetActive(false);
            // This row id for the current level is also matched against SpecialLevelList. For
            // entry 2 at level 30 it is 102030.
            int nId = 100000 + m_Data.Id * 1000 + m_Item.Level;
            var data = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById(nId);
            if (data == null)
                return;

            bool poLing = false;
            // SpecialLevelList holds full row ids rather than bare levels, with -1 as filler. A
            // match switches the title and shows m_PoLingBtn instead of m_QiangHuaBtn, and both
            // buttons send the same request through QHBtnOnClick.
            for (int n = 0; n < m_Data.SpecialLevelList.Count; n++)
            {
                if (m_Data.SpecialLevelList[n] != -1)
                {
                    if (m_Data.SpecialLevelList[n] == nId)
                    {
                        poLing = true;
                        break;
                    }
                }
            }
            // 是否是特殊等级。选中神灵，判断按钮的显示
            if (poLing)
            {
                //坡零
                m_QiangHuaTitle.text = StrDictionary.GetClientDictionaryString(1662350);
                m_PoLingBtn.SetActive(true);
            }
            else
            {
                //强化
                m_QiangHuaTitle.text = StrDictionary.GetClientDictionaryString(1662351);
                m_QiangHuaBtn.SetActive(true);
            }
            // The next level's row decides between an upgrade preview and the full-level view.
            // When there is no next row, the current level is the cap.
            var dataNext = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById((100000 + m_Data.Id * 1000 + (m_Item.Level + 1)));
            if (dataNext != null)
            {
                // 等级属性特殊显示
                m_QHAttrNameList[0].gameObject.SetActive(true);
                m_QHAttrNameList[0].text =  StrDictionary.GetClientDictionaryString(1662347);
                m_QHAttrValueList[0].text = m_Item.Level.ToString();
                m_QHArrowList[0].SetActive(true);
                m_QHNextValueList[0].text = (m_Item.Level + 1).ToString();

                // 其他属性
                for (int i = 0; i < data.AttrIdList.Count; ++i)
                {
                    int nIndex = i + 1;
                    int att = data.AttrIdList[i];
                    int nValue = data.AttrValueList[i];
                    // dataNext is read at the current row's positions, so the two rows must list
                    // their attributes in the same order and length.
                    int nNextValue = dataNext.AttrValueList[i];
                    if (att != -1)
                    {
                        m_QHAttrNameList[nIndex].gameObject.SetActive(true);
                        m_QHAttrNameList[nIndex].text = UITool.GetFormatAttrName(att, true) + ":";
                        m_QHAttrValueList[nIndex].text = UIManager.GetAttrValueTxt(nValue, (EPropertyType)att);
                        // An unchanged value shows no arrow, so only attributes that grow at the
                        // next level get a preview.
                        if (nValue == nNextValue)
                        {
                            m_QHArrowList[nIndex].SetActive(false);
                            m_QHNextValueList[nIndex].text = string.Empty;
                        }
                        else
                        {
                            m_QHArrowList[nIndex].SetActive(true);
                            m_QHNextValueList[nIndex].text = UIManager.GetAttrValueTxt(nNextValue, (EPropertyType)att);
                        }
                    }
                    else
                    {
                        m_QHAttrNameList[nIndex].gameObject.SetActive(false);
                    }
                }

                // 箭头动效
                for (int i = 0; i < m_QHArrowList.Count; ++i)
                {
                    if (m_QHArrowList[i].activeSelf)
                    {
                        var tween = m_QHArrowList[i].GetComponent<TweenPosition>();
                        tween.enabled = false;
                        tween.tweenFactor = 0.0f;
                        tween.enabled = true;
                    }
                }

                UpdateCombatPower(ECombatPowerType.Type_QiangHua);

                // 强化道具
                InitQHItemGrid(data);

                // 红点提示
                bool isEnough = PetData.IsEnoughShengLingItemCount(data);
                m_QHRedPoint.SetActive(isEnough);
                m_PoLingRedPoint.SetActive(isEnough);
            }
            else
            {
                UpdateCombatPower(ECombatPowerType.Type_QiangHua);

                // 等级属性特殊显示
                m_QHAttrNameList[0].gameObject.SetActive(true);
                m_QHAttrNameList[0].text = StrDictionary.GetClientDictionaryString(1662347);
                m_QHAttrValueList[0].text = m_Item.Level.ToString();
                m_QHArrowList[0].SetActive(false);
                m_QHNextValueList[0].text = string.Empty;

                // 其他属性
                for (int i = 0; i < data.AttrIdList.Count; ++i)
                {
                    int nIndex = i + 1;
                    int att = data.AttrIdList[i];
                    int nValue = data.AttrValueList[i];

                    if (att != -1)
                    {
                        m_QHAttrNameList[nIndex].gameObject.SetActive(true);
                        m_QHAttrNameList[nIndex].text = UITool.GetFormatAttrName(att, true) + ":";
                        m_QHAttrValueList[nIndex].text = UIManager.GetAttrValueTxt(nValue, (EPropertyType)att);
                        m_QHArrowList[nIndex].SetActive(false);
                        m_QHNextValueList[nIndex].text = string.Empty;
                    }
                    else
                    {
                        m_QHAttrNameList[nIndex].gameObject.SetActive(false);
                    }
                }

                // At the cap, the strengthen root shown above is hidden again and replaced by the
                // full-level object.
                m_QiangHuaRoot.SetActive(false);
                m_FullLevelObj.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 强化道具设置
    /// </summary>
    /// <param name="vLevelData"></param>
    private void InitQHItemGrid(Tab_ShengLingLevelUp vLevelData)
    {
        // Fills one slot for each usable cost entry; a negative item id or a count of zero or less
        // is skipped without taking a slot. Example: ids [501, -1, 502] with counts [3, 2, 0] fill
        // one slot, so nIndex ends at 1.
        if (vLevelData == null || m_QHItemGrid == null)
            return;

        int nIndex = 0;
        for (int i = 0; i < vLevelData.ItemIdList.Count; ++i)
        {
            int nItemId = vLevelData.ItemIdList[i];
            int nCount = vLevelData.ItemCountList[i];
            if (nItemId < 0 || nCount <= 0)
                continue;

            // Slots are requested by running index from GetOrCreateGo, with m_QHNeedItemObj as the
            // template.
            GameObject go = UITool.GetOrCreateGo(nIndex, m_QHItemGrid.transform, m_QHNeedItemObj);
            UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(go);

            // The item carries the backpack count and SetNeedCount carries the cost, so each slot
            // shows owned against needed.
            int nHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId);
            CItem item = new CItem();
            item.ItemId = nItemId;
            item.ItemCount = nHaveCount;
            item.ItemShowGetPath = true;
            ctrl.SetNeedCount(nCount, true, false);
            ctrl.ChangeItem(item, m_BitNum1);
            ctrl.SetBtnOnClickNoneBtn();
            nIndex++;
        }
        // nIndex, the number of slots filled, goes to SetChildActiveFalse before the grid lays out
        // its children again.
        UITool.SetChildActiveFalse(nIndex, m_QHItemGrid.transform);
        m_QHItemGrid.Reposition();

    }

    /// <summary>
    /// 升阶道具设置
    /// </summary>
    /// <param name="vJieData"></param>
    private void InitStepItemGrid(Tab_ShengLingLevelUp vJieData)
    {
        // Same filling rules as InitQHItemGrid, but the slots go under m_StepItemGrid with
        // m_JieNeedItemCtrl's GameObject as the template.
        if (vJieData == null || m_QHItemGrid == null)
            return;

        int nIndex = 0;
        for (int i = 0; i < vJieData.ItemIdList.Count; ++i)
        {
            int nItemId = vJieData.ItemIdList[i];
            int nCount = vJieData.ItemCountList[i];
            if (nItemId < 0 || nCount <= 0)
                continue;

            GameObject go = UITool.GetOrCreateGo(nIndex, m_StepItemGrid.transform, m_JieNeedItemCtrl.gameObject);
            UIItemCtrl ctrl = CheckAndAddComp<UIItemCtrl>(go);

            int nHaveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId);
            CItem item = new CItem();
            item.ItemId = nItemId;
            item.ItemCount = nHaveCount;
            item.ItemShowGetPath = true;
            ctrl.SetNeedCount(nCount, true, false);
            ctrl.ChangeItem(item, m_BitNum1);
            ctrl.SetBtnOnClickNoneBtn();
            nIndex++;
        }
        UITool.SetChildActiveFalse(nIndex, m_StepItemGrid.transform);
        m_StepItemGrid.Reposition();
    }

    /// <summary>
    /// 突破红点
    /// </summary>
    /// <param name="vData"></param>
    private void UpdateTuPoRedPoint(Tab_ShengLingLevelUp vData)
    {
        // A null row leaves the red point as it was. UpdateJiePanel hides the red point before
        // calling this method.
        if (vData == null)
        {
            return;
        }
        bool isEnough = PetData.IsEnoughShengLingItemCount(vData);
        m_TuPoRedPoint.SetActive(isEnough);
    }

    /// <summary>
    /// 设置升阶按钮文字并显示按钮
    /// </summary>
    /// <param name="strId"></param>
    private void SetUpTitleName(int strId)
    {
        // This is the only place m_StepUpBtn is shown. If the label is missing, the early return
        // leaves the button hidden after UpdateJiePanel's reset.
        if (m_setUpTitleName == null)
        {
            return;
        }
        m_setUpTitleName.text = StrDictionary.GetClientDictionaryString(strId);
        m_StepUpBtn.SetActive(true);
    }

    public void QHBtnOnClick()
    {

        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
       
        // m_Item is read below without a null check, so this handler expects an unlocked entry.
        // The strengthen buttons are shown only in the unlocked branch of UpdateQiangHuaPanel.
        if (m_Data != null)
        {
            var data = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById((100000 + m_Data.Id * 1000 + m_Item.Level));
            if (data == null)
            {
                return;
            }
            // 道具判断
            if (!PetData.IsEnoughShengLingItemCount(data))
            {
                // 11647：需要的道具不足
                MessageTipManager.ShowTips(11647);
                return;
            }

            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;

            CG_ShengLingLevelUp_Ask info = new CG_ShengLingLevelUp_Ask();
            // Type 1 requests a strengthen level; StepUpBtnOnClick sends Type 2 for a step.
            info.Type = 1;
            info.Id = m_Data.Id;
            NetworkSystem.Instance.SendMessage(info);
        }
    }

    public void HelpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        if (m_Data == null)
            return;

        // The callback reads the m_Data field when UI 416 reports back, not at click time. If the
        // selection changes in between, the newer entry's SpecialLevelList is sent.
        UIManager.ShowUI(416, (bool bSync, object[] vParam) => 
        {
            CEventManager.Instance.FireEvent(EEventType.Event_InitShengLingSpecial, m_Data.SpecialLevelList);
        });
    }

    /// <summary>
    /// 神灵进阶
    /// </summary>
    /// <param name="vItem"></param>
    private void OnShengLingJieLvlUp(SMDShengLingUnit vItem)
    {
        // Runs on Event_OnShengLingJieLvlUp with the updated unit, following the same pattern as
        // the unlock and level-up handlers.
        m_Data = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(vItem.Id);
        if (m_Data == null)
            return;

        m_TopRightQHRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJH(vItem.Id) ||
            GameManager.gameManager.PlayerDataPool.PetData.CanShengLingQH(vItem.Id));
        m_TopRightJieRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJie(vItem.Id));

        m_Item = vItem;
        var trans = m_ShengLingRoot.transform.GetChild(vItem.Id - 1);
        var ctrl = CheckAndAddComp<ShengLingItem>(trans.gameObject);
        ctrl.InitShengLingItem(vItem, m_Data, false);
        ctrl.PlayJieEffect();
        // UpdateJiePanel resets the star effect roots through InitJieStarCount, so
        // AddJieStarEffect at the end must run after it.
        UpdateJiePanel();

        // 升阶文字特效
        var data = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById((200000 + m_Data.Id * 1000 + m_Item.Step));
        var lastData = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById((200000 + m_Data.Id * 1000 + m_Item.Step - 1));

        if (lastData != null && data != null)
        {
            //播放激活特效
            for (int i = 0; i < m_JieEffectRoots.Count; ++i)
            {
                if (i == 0)
                {
                    // Slot 0 animates only when Step is above 1 and GetShengLingStarCount reports
                    // 1.
                    if (vItem.Step > 1 && PetData.GetShengLingStarCount(vItem) == 1)
                    {
                        m_JieEffectRoots[i].SetActive(true);
                        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", m_JieEffectRoots[i], 0,
                            "m_JieEffect");
                    }

                }
                else
                {
                    // i - 1 reaches at most index 1 here, matching the two attributes the step
                    // panel shows, with three effect roots in total.
                    if (lastData.AttrValueList[i - 1] != data.AttrValueList[i - 1])
                    {
                        m_JieEffectRoots[i].SetActive(true);
                        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", m_JieEffectRoots[i], 0,
                            "m_JieEffect");
                    }
                }
            }

            //播放道具扣除
            UpdateCostItemEffect(m_StepItemGrid);

        }

        // A star count from 1 to 5 lights effect root starCount - 1, and zero plays no star
        // effect. GetShengLingStarCount is expected to stay within 0 to 5 to match the five roots.
        int starCount = PetData.GetShengLingStarCount(m_Item);
        if (starCount > 0)
        {
            AddJieStarEffect(starCount - 1);
        }
    }

    /// <summary>
    /// Handles three cases: a locked entry (m_Item null), an unlocked entry at Step 0, and Step
    /// above 0. The first two both preview step row 1 and differ only in the slot-0 label string.
    /// </summary>
    private void UpdateJiePanel()
    {
        EffectManager.Instance.RemoveByGroupName("QHEffect");
        EffectManager.Instance.RemoveByGroupName("m_JieEffect");

        // The step buttons and red points all start hidden. SetUpTitleName re-shows m_StepUpBtn,
        // and the red-point calls at the end of each branch restore the red points.
        m_JiePanel.SetActive(true);
        m_QiangHuaPanel.SetActive(false);
        m_FullLevelObj.SetActive(false);
        m_StepUpBtn.SetActive(false);
        m_StepUnBtn.SetActive(false);
        m_StepRedPoint.SetActive(false);
        m_TuPoBtn.SetActive(false);
        m_TuPoRedPoint.SetActive(false);


        m_JieRoot.SetActive(true);
        for (int i = 0; i < m_JieEffectRoots.Count; ++i)
        {
            m_JieEffectRoots[i].SetActive(false);
        }

        if (m_Item == null)
        {
            // Preview row for step 1, for example 206001 for entry 6.
            var data = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById((200000 + m_Data.Id * 1000 + 1));

            if (data == null)
                return;

            // 星星数
            InitJieStarCount(0);

            // 等级属性特殊显示
            m_JieAttrNameList[0].gameObject.SetActive(true);
            m_JieAttrNameList[0].text = StrDictionary.GetClientDictionaryString(1662352);
            m_JieAttrValueList[0].text = StrDictionary.GetClientDictionaryString(1662353);
            m_JieArrowList[0].SetActive(false);
            m_JieNextValueList[0].text = string.Empty;

            // This panel has only two attribute slots, so AttrIdList and AttrValueList each need
            // at least two entries.
            for (int i = 0; i < 2; ++i)
            {
                int nIndex = i + 1;
                int att = data.AttrIdList[i];
                int nValue = data.AttrValueList[i];
                if (att != -1)
                {
                    m_JieAttrNameList[nIndex].gameObject.SetActive(true);
                    m_JieAttrNameList[nIndex].text = UITool.GetFormatAttrName(att, true) + ":";
                    m_JieAttrValueList[nIndex].text = UIManager.GetAttrValueTxt(nValue, (EPropertyType)att);
                    m_JieArrowList[nIndex].SetActive(false);
                    m_JieNextValueList[nIndex].text = string.Empty;
                }
                else
                {
                    m_JieAttrNameList[nIndex].gameObject.SetActive(false);
                }
            }

            // 技能
            if (m_Data.Id > 7)
            {
                m_SkillRoot.SetActive(true);
                UpdateShengLingSkill(data);
            }
            else
            {
                m_SkillRoot.SetActive(false);
            }

            InitStepItemGrid(data);

            SetUpTitleName(4604);
            UpdateTuPoRedPoint(data);

            m_StepRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJie(m_Data.Id));

        }
        else
        {
            if (m_Item.Step == 0)
            {
                var data = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById((200000 + m_Data.Id * 1000 + 1));
                if (data == null)
                    return;

                // 星星数
                InitJieStarCount(0);

                // 等级属性特殊显示
                m_JieAttrNameList[0].gameObject.SetActive(true);
                m_JieAttrNameList[0].text = StrDictionary.GetClientDictionaryString(1662354);
                m_JieAttrValueList[0].text = StrDictionary.GetClientDictionaryString(1662353);
                m_JieArrowList[0].SetActive(false);
                m_JieNextValueList[0].text = string.Empty;

                for (int i = 0; i < 2; ++i)
                {
                    int nIndex = i + 1;
                    int att = data.AttrIdList[i];
                    int nValue = data.AttrValueList[i];
                    if (att != -1)
                    {
                        m_JieAttrNameList[nIndex].gameObject.SetActive(true);
                        m_JieAttrNameList[nIndex].text = UITool.GetFormatAttrName(att, true) + ":";
                        m_JieAttrValueList[nIndex].text = UIManager.GetAttrValueTxt(nValue, (EPropertyType)att);
                        m_JieArrowList[nIndex].SetActive(false);
                        m_JieNextValueList[nIndex].text = string.Empty;
                    }
                    else
                    {
                        m_JieAttrNameList[nIndex].gameObject.SetActive(false);
                    }
                }

                // 技能
                if (m_Data.Id > 7)
                {
                    m_SkillRoot.SetActive(true);
                    UpdateShengLingSkill(data);
                }
                else
                {
                    m_SkillRoot.SetActive(false);
                }

                // 道具
                InitStepItemGrid(data);

                SetUpTitleName(4604);
                UpdateTuPoRedPoint(data);

                m_StepRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJie(m_Data.Id));

            }
            else
            {
                var data = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById((200000 + m_Data.Id * 1000 + m_Item.Step));
                if (data == null)
                    return;

                // No next step row means the entry is at its highest step. The else branch then
                // hides m_JieRoot and shows the full-level object.
                var dataNext = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById((200000 + m_Data.Id * 1000 + m_Item.Step + 1));
                if (dataNext != null)
                {
                    // 等级属性特殊显示
                    m_JieAttrNameList[0].gameObject.SetActive(true);
                    m_JieAttrNameList[0].text = StrDictionary.GetClientDictionaryString(1662354);
                    m_JieAttrValueList[0].text = PetData.GetShengLingJieLvl(m_Item.Step).ToString() + StrDictionary.GetClientDictionaryString(1662355);

                    // 升下阶
                    if (PetData.GetShengLingStarCount(m_Item) == 5)
                    {
                        m_JieArrowList[0].SetActive(true);
                        m_JieNextValueList[0].text = (PetData.GetShengLingJieLvl(m_Item.Step) + 1).ToString() + StrDictionary.GetClientDictionaryString(1662355);
                    }
                    else
                    {
                        m_JieArrowList[0].SetActive(false);
                        m_JieNextValueList[0].text = string.Empty;
                    }

                    // 其他属性
                    for (int i = 0; i < 2; ++i)
                    {
                        int nIndex = i + 1;
                        int att = data.AttrIdList[i];
                        int nValue = data.AttrValueList[i];
                        int nNextValue = dataNext.AttrValueList[i];
                        if (att != -1)
                        {
                            m_JieAttrNameList[nIndex].gameObject.SetActive(true);
                            m_JieAttrNameList[nIndex].text = UITool.GetFormatAttrName(att, true) + ":";
                            m_JieAttrValueList[nIndex].text = UIManager.GetAttrValueTxt(nValue, (EPropertyType)att);
                            if (nValue == nNextValue)
                            {
                                m_JieArrowList[nIndex].SetActive(false);
                                m_JieNextValueList[nIndex].text = string.Empty;
                            }
                            else
                            {
                                m_JieArrowList[nIndex].SetActive(true);
                                m_JieNextValueList[nIndex].text = UIManager.GetAttrValueTxt(nNextValue, (EPropertyType)att);
                            }
                        }
                        else
                        {
                            m_JieAttrNameList[nIndex].gameObject.SetActive(false);
                        }
                    }

                    // 箭头动效
                    for (int i = 0; i < m_JieArrowList.Count; ++i)
                    {
                        if (m_JieArrowList[i].activeSelf)
                        {
                            var tween = m_JieArrowList[i].GetComponent<TweenPosition>();
                            tween.enabled = false;
                            tween.tweenFactor = 0.0f;
                            tween.enabled = true;
                        }
                    }
                    UpdateCombatPower(ECombatPowerType.Type_ShengJie);

                    // 星星数
                    var nStarCount = PetData.GetShengLingStarCount(m_Item);
                    InitJieStarCount(nStarCount);

                    // 技能
                    if (m_Data.Id > 7)
                    {
                        m_SkillRoot.SetActive(true);
                        UpdateShengLingSkill(data);
                    }
                    else
                    {
                        m_SkillRoot.SetActive(false);
                    }

                    // 道具
                    InitStepItemGrid(data);

                    //用于满星和升阶界面的区分显示
                    if (PetData.GetShengLingStarCount(m_Item) == 5)
                    {                                  
                        SetUpTitleName(16028);            
                    }
                    else
                    {
                        SetUpTitleName(4604);
                    }                                       
                    UpdateTuPoRedPoint(data);
                    m_StepRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.PetData.CanShengLingJie(m_Data.Id));
                }
                else
                {
                    UpdateCombatPower(ECombatPowerType.Type_ShengJie);

                    // 星星数
                    var nStarCount = PetData.GetShengLingStarCount(m_Item);
                    InitJieStarCount(nStarCount);

                    // 技能
                    if (m_Data.Id > 7)
                    {
                        m_SkillRoot.SetActive(true);
                        UpdateShengLingSkill(data);
                    }
                    else
                    {
                        m_SkillRoot.SetActive(false);
                    }

                    // 等级属性特殊显示
                    m_JieAttrNameList[0].gameObject.SetActive(true);
                    m_JieAttrNameList[0].text = StrDictionary.GetClientDictionaryString(1662354);
                    m_JieAttrValueList[0].text = PetData.GetShengLingJieLvl(m_Item.Step).ToString() + StrDictionary.GetClientDictionaryString(1662355);
                    m_JieArrowList[0].SetActive(false);
                    m_JieNextValueList[0].text = string.Empty;

                    // 其他属性
                    for (int i = 0; i < 2; ++i)
                    {
                        int nIndex = i + 1;
                        int att = data.AttrIdList[i];
                        int nValue = data.AttrValueList[i];
                        if (att != -1)
                        {
                            m_JieAttrNameList[nIndex].gameObject.SetActive(true);
                            m_JieAttrNameList[nIndex].text = UITool.GetFormatAttrName(att, true) + ":";
                            m_JieAttrValueList[nIndex].text = UIManager.GetAttrValueTxt(nValue, (EPropertyType)att);
                            m_JieArrowList[nIndex].SetActive(false);
                            m_JieNextValueList[nIndex].text = string.Empty;
                        }
                        else
                        {
                            m_JieAttrNameList[nIndex].gameObject.SetActive(false);
                        }
                    }

                    // At the highest step, the step content is hidden and replaced by the
                    // full-level object.
                    m_JieRoot.SetActive(false);
                    m_FullLevelObj.SetActive(true);
                }
            }
        }
    }

    public void StepUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);

        if (m_Data != null)
        {
            // Unlike QHBtnOnClick, this handler rejects a locked entry with a tip, because the
            // locked branch of UpdateJiePanel still shows the step button.
            if(m_Item == null)
            {
                //请激活后提升等阶
                MessageTipManager.ShowTips(16017);
                return;
            }
            // Costs are checked against the row for the current Step; at step 4 of entry 3 that is
            // row 203004.
            var data = DataInstance<Tab_ShengLingLevelUp>.Instance.GetDataById((200000 + m_Data.Id * 1000 + m_Item.Step));
            if (data == null)
            {
                return;
            }
            if (!PetData.IsEnoughShengLingItemCount(data))
            {
                // 11647：需要的道具不足
                MessageTipManager.ShowTips(11647);
                return;
            }

            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;

            CG_ShengLingLevelUp_Ask info = new CG_ShengLingLevelUp_Ask();
            // Type 2 requests a step; QHBtnOnClick sends Type 1 for strengthening.
            info.Type = 2;
            info.Id = m_Data.Id;
            NetworkSystem.Instance.SendMessage(info);
        }
    }

    private void UpdateShengLingSkill(Tab_ShengLingLevelUp vData)
    {
        // Each child of m_SkillRoot receives the same row plus its own child index, so the child
        // order is passed through as the slot index.
        for (int i = 0; i < m_SkillRoot.transform.childCount; ++i)
        {
            var trans = m_SkillRoot.transform.GetChild(i);
            ShengLingSkillItem item = CheckAndAddComp<ShengLingSkillItem>(trans.gameObject);
            item.InitShengLingSkill(vData, i);
        }
    }

    // 初始化升阶星星
    private void InitJieStarCount(int nStartCount)
    {
        // Filled stars show below nStartCount, and the empty marker shows only at index
        // nStartCount. A count of 2 shows filled stars 0 and 1 and empty marker 2; 5 shows all
        // five filled and no empty marker; 0 shows only empty marker 0. All star effect roots are
        // then hidden.
        for (int i = 0; i < m_JieStarList.Count; ++i)
            m_JieStarList[i].SetActive(i < nStartCount);

        for (int i = 0; i < m_JieEmptyStarList.Count; ++i)
            m_JieEmptyStarList[i].SetActive(i == nStartCount);
        for (int i = 0; i < m_JieStarEffectRoots.Count; ++i)
            m_JieStarEffectRoots[i].SetActive(false);
    }

    // 播放升阶星数增加特效
    private void AddJieStarEffect(int nIndex)
    {
        // Shows only root nIndex, so nIndex must be 0 to 4. The effect is grouped under
        // UI_shengxing, a group that neither panel refresh removes by name; InitJieStarCount hides
        // the root instead.
        for (int i = 0; i < m_JieStarEffectRoots.Count; ++i)
        {
            m_JieStarEffectRoots[i].SetActive(i == nIndex);
        }

        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shengxing_01", m_JieStarEffectRoots[nIndex], 0,
            "UI_shengxing");
    }

    /// <summary>
    /// 道具消耗播放特效
    /// </summary>
    /// <param name="vGrid"></param>
    private void UpdateCostItemEffect(UIGrid vGrid)
    {
        // Creates the effect on every child transform of the grid, active or not. The trailing
        // 1000 is passed unchanged to CreateEffect.
        for (int i = 0; i < vGrid.transform.childCount; i++)
        {
            Transform item = vGrid.transform.GetChild(i);
            if(item != null)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01", item.gameObject, 0,"WS_UI_djshiyong_01", 1000);
            }
        }
    }

    /// <summary>
    /// Passed to UpdateCombatPower by the strengthen and step refreshes.
    /// </summary>
    private enum ECombatPowerType
    {
        Type_QiangHua = 0,
        Type_ShengJie = 1,
    }
}
