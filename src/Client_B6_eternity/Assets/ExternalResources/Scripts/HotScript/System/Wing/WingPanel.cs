/*
 * Drives a two-tab wing panel. The level-up tab shows the wing's big level, five small-level
 * stars, promote or break costs, property deltas and a preview of owned wing models; the fantasy
 * tab lists transmog rows by unlock type for changing or unlocking. Awake binds widgets by list
 * position, builds the big-level map, reads WingData, registers events through OnEnable and picks
 * a tab in Start. Server results arrive as events that call UpdateLevel, UpdateCostItem and
 * UpdateFantasyWingShow, and buttons send CG_WingPractise_Ask or CG_WingChange_Ask. The cached
 * levels, selected list row, preview index and activation queue are shared across these paths.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using Common.ExtendComponent;
using Games.GlobeDefine;
using Shark;
using Games.Scene;
using Games.Item;
using Games.UI;
using Games.FakeObject;
using Games.EffectManager;
using Games.Events;
using Games;


public partial class WingPanel : ComponentBase
{
    /// <summary>
    /// Tab values double as integers: SwitchPanelActiveById casts the diamond-tab index straight to
    /// this enum, and SetActiveContentTab stores it through UIManager.AddCacheUIInfo, so LevelUpTab
    /// must stay 0 and FantasyWingTab 1. GetTabType returns InvalidTab for any other name.
    /// </summary>
    enum TabType
    {
        InvalidTab = -1,
        LevelUpTab,
        FantasyWingTab,
    }

    /// <summary>
    /// Right-hand tab strip; red point slot 0 belongs to the level-up tab (ShowWingRedPoint) and
    /// slot 1 to the fantasy tab (ShowFantacyWingTabWingRedPoint).
    /// </summary>
    private UICommonRightDiamondTabs m_tabsControl;


    private GameObject m_LevelUpItemObj;
    private UIGrid m_promotePropertyGrid;
    private GameObject m_maxLevelSign;

    private GameObject m_star1;
    private GameObject m_star2;
    private GameObject m_star3;
    private GameObject m_star4;
    private GameObject m_star5;

    private GameObject m_starEffect1;
    private GameObject m_starEffect2;
    private GameObject m_starEffect3;
    private GameObject m_starEffect4;
    private GameObject m_starEffect5;

    /// <summary>
    /// All three star arrays are indexed by small level minus one, so FIRST maps to slot 0 and
    /// FIFTH to slot 4. starObjArr is filled in Awake from m_star1..m_star5, starEmptyArr in
    /// SetAttributes, starEffectObjArr in Awake from the effect holders.
    /// </summary>
    private GameObject[] starObjArr = new GameObject[5];
    private GameObject[] starEmptyArr = new GameObject[5];
    private GameObject[] starEffectObjArr = new GameObject[5];

    private UISprite m_fantacyWingNameSprite;
    private GameObject m_leftArrowBtn;
    private GameObject m_rightArrowBtn;
    private GameObject m_unActivatedSprite;

    private FakeObject m_nowWingShow;
    private UITexture m_nowTexFakeObj;
    private GameObject m_kpjDesctionPanel;
    private UILabel m_kpjDescLabel;
    private UILabel m_fantacyWingName;
    private UILabel m_WingName;
    private UILabel m_WingStep;

    private CombatShow m_CombatShow;
    private GameObject m_fashionDescContainer;
    private GameObject m_fanPropertyContainer;

    private UILabel m_timeLabel;
    private UILabel m_kpjTitleLabel;
    private UITexture m_TexFakeObj;

    private UILabel m_getWayContentLabel;
    private UIButton m_showBtn;

    private Vector3 m_offset = new Vector3(82, 0, 0);

    /// <summary>
    /// Clip that PlayWingAnim starts again each frame the wing's Animation is not playing, which
    /// keeps the idle pose looping.
    /// </summary>
    private string WingIdleClipName = "ui_show_01";
    /// <summary>
    /// Transform path under FakeObject.ObjAnim where PlayWingAnim looks for the wing's Animation
    /// component; if the model has no such child, no idle clip is played.
    /// </summary>
    private string WingPath = "Model/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1";

    private UIButton m_normalBreakBtn;
    private UIButton m_disableBreakBtn;
    /// <summary>
    /// Replaced in Awake by Utils.GetBitNumOfItemShowTypeList for wing items, and then passed to
    /// UIItemCtrl.ChangeItem for every cost and unlock item this panel draws.
    /// </summary>
    private int m_wingItemCtrlBitNum = 1048575;

    private GameObject m_notOwnedWingContainer;

    private GameObject m_BreakPropItemObj;
    /// <summary>
    /// First fantasy wing that FillScrollView finds unlockable; DelayCall scrolls to it in
    /// preference to WingData.SelectedWingId and then sets it back to -1.
    /// </summary>
    private int m_UnlockWingId = -1;

    private GameObject m_promotePanel;
    private GameObject m_breakBottomContainer;
    private GameObject m_promoteBottomContainer;
    private GameObject m_promoteTabPanel;
    private GameObject m_fantasyWingTabPanel;

    private UIScrollView m_scrollView;
    private UIGrid m_grid;

    private GameObject m_prfbWingTableItem;
    private GameObject m_effectContainer;
    private GameObject RightTabBtns;

    /// <summary>
    /// Filter for the fantasy list. FillScrollView compares its integer value with
    /// Tab_WingTransmog.UnlockType, so NORMAL (0) and SPECIAL (1) must match the config's unlock
    /// types; ALL turns the filter off and INVALID makes FillScrollView do nothing.
    /// </summary>
    private SelectWingType m_CurType = SelectWingType.ALL;

    private enum SelectWingType
    {
        NORMAL,
        SPECIAL,
        ALL,
        INVALID,
    }

    private enum ePlayState
    {
        PLAY_INVALID,
        PLAY_IDLE,
        PLAY_BORN_PLAY_OVER,
        PLAY_DELAY,
    }

    private GameObject m_breakRedPoint;
    private GameObject m_activateRedPoint;
    private GameObject m_promoteRedPoint;
    private GameObject m_tabKPJRedPoint;
    private GameObject m_unlockRedPoint;
    private GameObject m_tabFanWingRedPoint;

    private GameObject m_levelUpItemShortage;
    private GameObject m_activateKPJPanel;

    private UIGrid m_activatePropertyGrid;

    private GameObject m_ActivateItemObj;
    private GameObject m_activateItemShortage;

    private UIItemCtrl m_unLockItemCtrl;
    private GameObject m_unLockItemBg;
    private GameObject m_unLockItemShortage;

    private GameObject m_changeWingSprite;
    private GameObject m_unLockWingSprite;

    private GameObject m_getWayBtn;

    private UIScrollView m_WSScrollView;
    private UIGrid m_WSGrid;
    private GameObject m_WingSpirit;
    private GameObject m_WingSpiritBtn;

    private UIGrid m_fanPropertyGrid;

    private GameObject m_fashionUnlock;

    private GameObject m_fanUnLock;
    private GameObject m_NameEffect;
    private GameObject m_DescNameEffect;

    private UICommonTitle m_ComTitle;

    /// <summary>
    /// m_wingData is the live WingData from the player data pool. m_bigLevel and m_smallgLevel are
    /// local copies written only by UpdateLevel; IsLocalCanBreak, CommonSetProperty and
    /// UpdateBreakCostItem read the copies, while the button handlers read m_wingData directly.
    /// </summary>
    private WingData m_wingData;
    private PlayerData.MONEY m_money;
    private eWingBigLevel m_bigLevel;
    private eWingSmallLevel m_smallgLevel;

    /// <summary>
    /// Written by SetActiveContentTab and stored with UIManager.AddCacheUIInfo, so Start can reopen
    /// the panel on the last tab.
    /// </summary>
    private TabType m_currentTabIndex = TabType.LevelUpTab;
    private const int PROPERTY_STR_START_ID = 0;

    private GameDefine_Globe.EPanelsCallType m_callType = GameDefine_Globe.EPanelsCallType.Invalid;

    //翅膀升级

    private const int PAGE_WING_ITEM_COUNT = 3;
    /// <summary>
    /// Selected row of the fantasy list. WingTableItemOnClick keeps Selected true on this row and
    /// false on the previous one; SetShowBtnState, GotoShiZhuangBtnOnClick and
    /// ShowKPJDesctionBtnOnClick dereference it without a null check.
    /// </summary>
    private WingTableItem m_currentWingTableItem;

    private int m_totalExp;

    private const string EFFECT_NAME_STAR = "WS_UI_shengxing_01";
    private string EFFECT_NAME_REDRAW = "WS_UI_anniutishi_01";
    private const string EFFECT_NAME_ACTIVATE = "WS_UI_3Dzhanshi_01";

    /// <summary>
    /// Set by CloseBtnOnClick before the panel closes; OnDisable then clears
    /// WingData.SelectedWingId so the next open does not scroll back to the old selection.
    /// </summary>
    private bool m_isCloseByCloseBtn = false;

    private Vector3 m_orgPos;
    private Queue<int> m_showActivateQueue = null;//需要切换界面并显示的奇幻羽翼队列
    /// <summary>
    /// True while a new-model popup from the activation queue is open; StartShowActivateWingPanel
    /// dequeues only when it is false, and ConfirmWingBtnOnClick sets it back to false.
    /// </summary>
    private bool m_isOnShowActivateWing = false;

    /// <summary>
    /// Components of the rows built by the last FillScrollView; SetScrollViewEnable turns their
    /// icon colliders on or off.
    /// </summary>
    private List<WingTableItem> m_lstWingTableItem;

    private Animation m_nowAnimation;
    private Animation m_wingAnimation;

    /// <summary>
    /// Position of the previewed wing in m_onShowWingIdList, moved by the arrow buttons;
    /// GetIdxByWingId gives -1 when the wing is not in the list.
    /// </summary>
    private int m_currentWingIdIndex;
    private List<int> m_onShowWingIdList;

    //key 全服大等级，value Tab_WingTransmog.Id
    private Dictionary<int, Tab_WingTransmog> m_KPJWingDict;

    /// <summary>
    /// Set to PLAY_INVALID whenever the level-up preview loads a different model and when the
    /// fantasy tab opens.
    /// </summary>
    private ePlayState m_state = ePlayState.PLAY_INVALID;

    /// <summary>
    /// Set by EnqueueActivateWing. When true, Start shows no tab content and ConfirmWingBtnOnClick
    /// closes the whole panel instead of moving on to the next queued wing.
    /// </summary>
    private bool m_bIsPropUnLock = false;
    private UILabel mExpireTimeLab;

    /// <summary>
    /// Owned unit of the selected fantasy wing, or null when it is not owned; UpdateWingExpireTime
    /// reads it once per refresh to show or hide the expiry label.
    /// </summary>
    private SMDWingUnit curSelectWing = null;
    private OprType m_currentPractiseType = OprType.NONE;

    //增加的特效
    GameObject WingEffectRoot;

    /// <summary>
    /// Group names of every wing effect this panel created; OnDisable removes each group so no
    /// effect outlives the panel.
    /// </summary>
    List<string> lstWingEffect;
    /// <summary>
    /// Empty node created once in SetAttributes and passed to NGUITools.HideChildren and GetChild
    /// as the pooling root for both the wing list rows and the wing spirit buttons.
    /// </summary>
    private GameObject itemRoot01;

    private GameObject m_DelEffectParent;

    private GameObject m_ShengJiEffect;

    private GameObject m_DescNameEffectRoot;

    private GameObject m_PromoteRTweenRoot;
    private GameObject m_FantacyLTweenRoot;
    private GameObject m_FantacyRTweenRoot;

    //按钮属性对比
    private UIGrid m_LevelUpCostGrid;
    private UIGrid m_ActivateCostGrid;
    private UIGrid m_BreakPropCostGrid;
    private UIGrid m_UnLockCostGrid;

    private GameObject SelectSubBtnPanel;
    private UIGrid m_BtnGrid;

    private GameObject SelectSubBtn;
    private GameObject SelectMainBtn;
    private UILabel m_SelectMainLabel;
    private UISprite m_SelectArrow;

    //增加刷新点数方法
    private void UpdatePromoteProgress(eWingBigLevel bigLevel, eWingSmallLevel smallLevel, int addTotalExp)
    {
        UpdateLevel(bigLevel, smallLevel);
    }

    /// <summary>
    /// Keys are a running counter over rows whose WingLevel is not -1, in table order, not the
    /// rows' own WingLevel values. With rows whose WingLevel is -1, 0 and 1, the second row gets
    /// key 0 and the third key 1, so the table order decides which transmog GetWingIdByBigLevel
    /// returns for a big level.
    /// </summary>
    private void InitDict()
    {
        m_KPJWingDict = new Dictionary<int, Tab_WingTransmog>();
        List<Tab_WingTransmog> lst = DataInstance<Tab_WingTransmog>.Instance.ListData;

        //注意 lst 顺序
        int i = 0;
        for (int inx = 0; inx < lst.Count; ++inx)
        {
            if (lst[inx].WingLevel != -1)
            {
                if (!m_KPJWingDict.ContainsKey(i))
                {
                    m_KPJWingDict.Add(i++, lst[inx]);
                }
            }
        }
    }


    /// <summary>
    /// Reads the backpack from the player data pool on each access, so item counts drawn from it
    /// reflect the bag at that moment.
    /// </summary>
    private CItemContainer MyBag
    {
        get
        {
            BackPackData backPackData = GameManager.gameManager.PlayerDataPool.BackPack;
            return backPackData;
        }
    }

    /// <summary>
    /// Order matters: InitDict must run before GetWingIdByBigLevel, and SetAttributes before
    /// anything that touches a bound widget, such as the property grids and
    /// m_promoteBottomContainer. OnEnable and Start are called here directly, so the event handlers
    /// are registered and a tab is opened before the intro tweens start.
    /// </summary>
    public override void Awake()
    {
        InitDict();
        SetAttributes();
        CheckAndAddComp<FunctionOpen>(this.gameObject, true);

        // Puts a WingPropertyLine on every child of the three property grids; SetProperty later
        // indexes child i of a grid as the line for property i.
        InitWiingPropertyLine(m_activatePropertyGrid.transform);
        InitWiingPropertyLine(m_promotePropertyGrid.transform);
        InitWiingPropertyLine(m_fanPropertyGrid.transform);

        m_wingItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(EItemShowType.ITEM_SHOW_WING);
        m_onShowWingIdList = new List<int>();

        // Keeps the promote bottom container's starting local position.
        this.m_orgPos = this.m_promoteBottomContainer.transform.localPosition;
        m_isCloseByCloseBtn = false;
        m_showActivateQueue = new Queue<int>();

        lstWingEffect = new List<string>();
        m_isOnShowActivateWing = false;
        int nCount = 0;

        m_callType = GameDefine_Globe.EPanelsCallType.Invalid;

        starObjArr[nCount++] = m_star1;
        starObjArr[nCount++] = m_star2;
        starObjArr[nCount++] = m_star3;
        starObjArr[nCount++] = m_star4;
        starObjArr[nCount++] = m_star5;

        nCount = 0;

        starEffectObjArr[nCount++] = m_starEffect1;
        starEffectObjArr[nCount++] = m_starEffect2;
        starEffectObjArr[nCount++] = m_starEffect3;
        starEffectObjArr[nCount++] = m_starEffect4;
        starEffectObjArr[nCount++] = m_starEffect5;


        m_lstWingTableItem = new List<WingTableItem>();
        var sb = new System.Text.StringBuilder();

        sb.Remove(0, sb.Length);
       
        m_wingData = GameManager.gameManager.PlayerDataPool.WingData;
        m_money = GameManager.gameManager.PlayerDataPool.Money;
        
        // Both preview textures show the same render target of the fake-object camera, so the
        // level-up and fantasy previews display whatever model was loaded last; ChangeShader hides
        // the one on the active tab.
        m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_nowTexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

        ShowFantacyWingTabWingRedPoint(m_wingData.CheckUnLockWingBtnHint());
        // The preview index starts at the wing for the player's current big level. If that wing is
        // neither owned nor the first unowned entry GetWingList appends, the index is -1.
        m_onShowWingIdList = GetWingList();

        int nWingId = GetWingIdByBigLevel((int)m_wingData.WingBigLevel);
        m_currentWingIdIndex = GetIdxByWingId(nWingId);

        InitWingSpirit();

        // Called directly, before the tweens, so event handlers are live and the starting tab is
        // filled.
        OnEnable();
        Start();

        // Slide-in tweens for the three content roots, with the offset and duration given here.
        UIAnimationUtil.Animation_6(m_PromoteRTweenRoot, 280f, 0.3f);
        UIAnimationUtil.Animation_6(m_FantacyLTweenRoot, -200f, 0.3f);
        UIAnimationUtil.Animation_6(m_FantacyRTweenRoot, 280f, 0.3f);

        // Requests a frame-based update timer; Update below drives the wing idle animation and the
        // expiry-label refresh.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    /// <summary>
    /// Every child of the grid gets a WingPropertyLine. SetProperty reaches children 0 to
    /// WING_PROPERTY_STR.MAX - 1 by index, so each grid needs at least that many children (the
    /// avatar-experience row is skipped outside the fantasy grid).
    /// </summary>
    private void InitWiingPropertyLine(Transform attrParent)
    {
        for(int i = 0; i < attrParent.childCount; ++i)
        {
            CheckAndAddComp<WingPropertyLine>(attrParent.GetChild(i).gameObject, true);
        }
    }

    /// <summary>
    /// Binds each field to a fixed position in the prefab's AttributeList, so reordering the
    /// prefab's object, button or label lists changes what every field points to. Button and event
    /// wiring happens at the end, after all targets are bound.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_LevelUpItemObj = attrList.m_lstGameObj[1];

        m_promotePropertyGrid = attrList.m_lstGameObj[2].GetComponent<UIGrid>();
        m_maxLevelSign = attrList.m_lstGameObj[3]; //已满级标记

        m_star1 = attrList.m_lstGameObj[4];
        m_star2 = attrList.m_lstGameObj[5];
        m_star3 = attrList.m_lstGameObj[6];
        m_star4 = attrList.m_lstGameObj[7];
        m_star5 = attrList.m_lstGameObj[8];

        m_starEffect1 = attrList.m_lstGameObj[9];
        m_starEffect2 = attrList.m_lstGameObj[10];
        m_starEffect3 = attrList.m_lstGameObj[11];
        m_starEffect4 = attrList.m_lstGameObj[12];
        m_starEffect5 = attrList.m_lstGameObj[13];
        m_fantacyWingName = attrList.m_lstGameObj[14].GetComponent<UILabel>();

        m_ComTitle = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[30], true);

        // Currency types shown by the common title, ended by MONEYTYPE_INVALID.
        MONEYTYPE[] array = { MONEYTYPE.MONEYTYPE_BindMoney,  MONEYTYPE.MONEYTYPE_BindYuanBao,  MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID };
        m_ComTitle.Init(48, true, true, array);


        // Initialised after m_ComTitle because InitTabs is given the title.
        m_tabsControl = CheckAndAddComp<UICommonRightDiamondTabs>(attrList.m_lstGameObj[15], true);
        m_tabsControl.InitTabs(m_ComTitle, false);

        m_leftArrowBtn = attrList.m_lstGameObj[16];
        m_rightArrowBtn = attrList.m_lstGameObj[17];
        m_unActivatedSprite = attrList.m_lstGameObj[18];
        m_nowTexFakeObj = attrList.m_lstGameObj[19].GetComponent<UITexture>();
        m_kpjDesctionPanel = attrList.m_lstGameObj[20];

        m_kpjDescLabel = attrList.m_lstGameObj[21].GetComponent<UILabel>();
        m_getWayBtn = attrList.m_lstGameObj[22];

        m_WingName = attrList.m_lstGameObj[23].GetComponent<UILabel>();
        m_WingStep = attrList.m_lstGameObj[24].GetComponent<UILabel>();

        m_fashionDescContainer = attrList.m_lstGameObj[25];
        m_fanPropertyContainer = attrList.m_lstGameObj[26];

        m_timeLabel = attrList.m_lstGameObj[27].GetComponent<UILabel>();
        m_kpjTitleLabel = attrList.m_lstGameObj[28].GetComponent<UILabel>();
        m_TexFakeObj = attrList.m_lstGameObj[29].GetComponent<UITexture>();

        m_getWayContentLabel = attrList.m_lstGameObj[31].GetComponent<UILabel>();
        m_showBtn = attrList.m_lstGameObj[32].GetComponent<UIButton>();
        m_normalBreakBtn = attrList.m_lstGameObj[33].GetComponent<UIButton>();

        // Creates an instance of the object at position 35 under the parent at position 34 and
        // attaches the combat-power display to that instance.
        GameObject combatShowObj = NGUITools.AddChild(attrList.m_lstGameObj[34], attrList.m_lstGameObj[35]);  //战斗力
        m_CombatShow = CheckAndAddComp<CombatShow>(combatShowObj, true);


        m_notOwnedWingContainer = attrList.m_lstGameObj[36];
        SelectSubBtn = attrList.m_lstGameObj[37];
        WingEffectRoot = attrList.m_lstGameObj[38];
        m_unLockItemBg = attrList.m_lstGameObj[39];
        m_DelEffectParent = attrList.m_lstGameObj[40];
        m_BreakPropItemObj = attrList.m_lstGameObj[42];
        m_NameEffect = attrList.m_lstGameObj[43];


        m_promotePanel = attrList.m_lstGameObj[44];
        m_breakBottomContainer = attrList.m_lstGameObj[45];
        m_promoteBottomContainer = attrList.m_lstGameObj[46];
        m_promoteTabPanel = attrList.m_lstGameObj[47];
        m_fantasyWingTabPanel = attrList.m_lstGameObj[48];


        m_scrollView = attrList.m_lstGameObj[49].GetComponent<UIScrollView>();
        m_grid = attrList.m_lstGameObj[50].GetComponent<UIGrid>();

        m_prfbWingTableItem = attrList.m_lstGameObj[51];
        m_effectContainer = attrList.m_lstGameObj[52];

        RightTabBtns = attrList.m_lstGameObj[53];
        m_BtnGrid = attrList.m_lstGameObj[54].GetComponent<UIGrid>();

        m_breakRedPoint = attrList.m_lstGameObj[55];
        m_activateRedPoint = attrList.m_lstGameObj[56];
        m_promoteRedPoint = attrList.m_lstGameObj[57];

        m_tabKPJRedPoint = attrList.m_lstGameObj[58];
        m_unlockRedPoint = attrList.m_lstGameObj[59];
        m_tabFanWingRedPoint = attrList.m_lstGameObj[60];

        SelectSubBtnPanel = attrList.m_lstGameObj[61];

        m_fanPropertyGrid = attrList.m_lstGameObj[63].GetComponent<UIGrid>();
        m_activateKPJPanel = attrList.m_lstGameObj[64];

        //非转生激活
        m_activatePropertyGrid = attrList.m_lstGameObj[65].GetComponent<UIGrid>();
        m_ActivateItemObj = attrList.m_lstGameObj[66];
        m_SelectArrow = attrList.m_lstGameObj[67].GetComponent<UISprite>();

        m_unLockItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[68], true);
        m_SelectMainLabel = attrList.m_lstGameObj[69].GetComponent<UILabel>();

        m_changeWingSprite = attrList.m_lstGameObj[70];
        m_unLockWingSprite = attrList.m_lstGameObj[71];

        NGUITools.AddChild(attrList.m_lstGameObj[72], attrList.m_lstGameObj[73]);

        m_fashionUnlock = attrList.m_lstGameObj[74];
        m_fanUnLock = attrList.m_lstGameObj[75];

        m_ShengJiEffect = attrList.m_lstGameObj[76];
        // Hidden until UpdateLevel toggles it to play on a small-level change.
        m_ShengJiEffect.SetActive(false);
        m_DescNameEffectRoot = attrList.m_lstGameObj[77];

        m_PromoteRTweenRoot = attrList.m_lstGameObj[78];
        m_FantacyLTweenRoot = attrList.m_lstGameObj[79];
        m_FantacyRTweenRoot = attrList.m_lstGameObj[80];

        m_WSScrollView = attrList.m_lstGameObj[81].GetComponent<UIScrollView>();
        m_WSGrid = attrList.m_lstGameObj[82].GetComponent<UIGrid>();

        m_WingSpirit = attrList.m_lstGameObj[83];
        m_WingSpiritBtn = attrList.m_lstGameObj[84];
        int nCount = 0;
        starEmptyArr[nCount++] = attrList.m_lstGameObj[85];
        starEmptyArr[nCount++] = attrList.m_lstGameObj[86];
        starEmptyArr[nCount++] = attrList.m_lstGameObj[87];
        starEmptyArr[nCount++] = attrList.m_lstGameObj[88];
        starEmptyArr[nCount++] = attrList.m_lstGameObj[89];
        m_DescNameEffect = attrList.m_lstGameObj[90];

        m_LevelUpCostGrid = attrList.m_lstGameObj[91].GetComponent<UIGrid>();
        m_ActivateCostGrid = attrList.m_lstGameObj[92].GetComponent<UIGrid>();
        m_BreakPropCostGrid = attrList.m_lstGameObj[93].GetComponent<UIGrid>();
        m_UnLockCostGrid = attrList.m_lstGameObj[94].GetComponent<UIGrid>();

        m_leftArrowBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(LeftArrowBtnOnClick));
        m_rightArrowBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(RightArrowBtnOnClick));
        m_getWayBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(RenewalBtnOnClick));

        m_normalBreakBtn.onClick.Add(new EventDelegate(BreakBtnOnClick));

        m_showBtn.onClick.Add(new EventDelegate(ShowBtnOnClick));

        // Buttons 6, 7 and 9 all close the description popup. Button 8 is stored as the disabled
        // break button and gets no handler; UpdateBreakBtnState only shows or hides it.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(SelectMainBtnOnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCloseSelectBtnPanel));
        attrList.m_lstUIButton[2].onClick.Add(new EventDelegate(ActivateBtnOnClick));
        attrList.m_lstUIButton[3].onClick.Add(new EventDelegate(PractiseByPropBtnOnClick));
        attrList.m_lstUIButton[4].onClick.Add(new EventDelegate(ShowKPJDesctionBtnOnClick));
        attrList.m_lstUIButton[5].onClick.Add(new EventDelegate(GotoShiZhuangBtnOnClick));
        attrList.m_lstUIButton[6].onClick.Add(new EventDelegate(KPJDesctionCloseBtnOnClick));
        attrList.m_lstUIButton[7].onClick.Add(new EventDelegate(KPJDesctionCloseBtnOnClick));
        m_disableBreakBtn = attrList.m_lstUIButton[8];
        attrList.m_lstUIButton[9].onClick.Add(new EventDelegate(KPJDesctionCloseBtnOnClick));
        // Created once; FillScrollView and InitWingSpirit reuse it as the pool root.
        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }

        mExpireTimeLab = attrList.m_lstLabel[0];
    }

    //计算翅膀战力
    private int CalcCombatPower(Tab_WingBase vWingBase)
    {
        if(vWingBase == null)
        {
            return 0;
        }

        Tab_AttrPowerBase vAttrPowerConfig = null;

        float fPower = 0;
        vAttrPowerConfig = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(vWingBase.Attribute0ID);
        if(vAttrPowerConfig != null)
        {
            fPower += vAttrPowerConfig.Ratio * vWingBase.Attribute0Value;
        }

        vAttrPowerConfig = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(vWingBase.Attribute1ID);
        if (vAttrPowerConfig != null)
        {
            fPower += vAttrPowerConfig.Ratio * vWingBase.Attribute1Value;
        }

        vAttrPowerConfig = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(vWingBase.Attribute2ID);
        if (vAttrPowerConfig != null)
        {
            fPower += vAttrPowerConfig.Ratio * vWingBase.Attribute2Value;
        }

        return (int)fPower;
    }

    /// <summary>
    /// Returns before drawing anything if there is no row for big level FIRST, small level FIRST.
    /// Otherwise it shows the power of the current row and its properties compared with that first
    /// row.
    /// </summary>
    private void InitActivateKPJPanelInfo()
    {
        UpdateActivateMaterial();

        Tab_WingBase wingBaseData = WingData.GetWingDataByLevel(eWingBigLevel.FIRST, eWingSmallLevel.FIRST);

        if (wingBaseData == null)
        {
            return;
        }

        int nCombatValue = CalcCombatPower(m_wingData.WinBaseData);

        m_CombatShow.SetCombat(nCombatValue);
        SetProperty(m_wingData.WinBaseData, wingBaseData, m_activatePropertyGrid,null);
    }

    /// <summary>
    /// Pairs PayItemIDList[i] with PayItemList[i] and draws only entries with an id of at least 0
    /// and a count above 0. Pooled children are reused by position and the rest hidden. Example:
    /// ids [101, -1, 102] with counts [2, 5, 0] draw only item 101 into child 0 and hide every
    /// later child.
    /// </summary>
    private void UpdateActivateMaterial()
    {
        int nNum = 0;
        for (int i = 0; i < m_wingData.WinBaseData.PayItemIDList.Count; ++i)
        {
            int nId = m_wingData.WinBaseData.PayItemIDList[i];
            int nNeedCount = m_wingData.WinBaseData.PayItemList[i];
            if (nId >= 0 && nNeedCount > 0)
            {
                GameObject obj = UITool.GetOrCreateGo(nNum, m_ActivateCostGrid.transform, m_ActivateItemObj);
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(obj, true);
                CItem citem = new CItem();
                citem.ItemId = nId;
                citem.ItemCount = MyBag.GetItemCountByDataId(nId);
                itemCtrl.SetNeedCount(nNeedCount, true);
                itemCtrl.ChangeItem(citem, m_wingItemCtrlBitNum);
                itemCtrl.SetBtnOnClickNoneBtn();
                itemCtrl.SetShowGetWay(true);
                nNum++;
            }
        }

        UITool.SetChildActiveFalse(nNum, m_ActivateCostGrid.transform);
        m_ActivateCostGrid.Reposition();
    }

    public void ActivateBtnOnClick()
    {

    }

    /// <summary>
    /// Looks up the map from InitDict by big level; a level that is not a key, such as a negative
    /// one, makes the indexer throw KeyNotFoundException.
    /// </summary>
    private int GetWingIdByBigLevel(int nBigLevel)
    {
        return m_KPJWingDict[nBigLevel].ID;
    }

    //转生页面初始化
    private void PromoteInit()
    {
        m_onShowWingIdList = GetWingList();

        if (m_wingData == null)
        {
            return;
        }

        //初始化的时候刷新加点界面的显示
        UpdateLevel(m_wingData.WingBigLevel, m_wingData.WingSmallLevel, true);

        int nWingId = m_onShowWingIdList[m_currentWingIdIndex];

        ShowKPJWing(true, nWingId);

        CheckRightArrowVisible(nWingId);
        ShowWingRedPoint(m_wingData.CheckWingBreakBtnHint());
    }

    //设置当前翅膀名字和等级(Step);
    private void SetCurWingSpriteNameById(int nWingId)
    {
        Tab_WingTransmog tabWingTransmog = DataInstance<Tab_WingTransmog>.Instance.GetDataById(nWingId);
        UIManager.SetLabel(m_WingName, tabWingTransmog.Name);
        UIManager.SetLabel(m_WingStep, tabWingTransmog.WingStep);
    }

    //bIsShow:表示是否在进池的时候显示出来
    private void ShowKPJWing(bool bIsShow, int nWingId)
    {
        if (bIsShow)
        {

            if (m_nowWingShow == null)
            {
                m_nowWingShow = new FakeObject();
            }

            Tab_WingTransmog wingTransmog = DataInstance<Tab_WingTransmog>.Instance.GetDataById(nWingId);

            m_nowTexFakeObj.gameObject.SetActive(true);

            if (wingTransmog != null &&
            (m_nowWingShow.FakeObjectById == null ||
                 m_nowWingShow.FakeObjectById.Id != wingTransmog.MenuFakeObjID))
            {
                m_nowWingShow.initFakeObject(wingTransmog.MenuFakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans,
                       GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,
                       EFakeObjActivityAvatarType.Type_UIShow);

                m_nowWingShow.HideWeapons();

                m_state = ePlayState.PLAY_INVALID;

                SetCurWingSpriteNameById(nWingId);
                m_currentWingIdIndex = GetIdxByWingId(nWingId);

                //extend 翅膀特效
                string sFakeObjEffect = wingTransmog.FakeObjEffect;
                if (!string.IsNullOrEmpty(sFakeObjEffect))
                {
                    // Remembered so OnDisable can remove the group; the name is added once even if
                    // the effect is created several times.
                    if (!lstWingEffect.Contains(sFakeObjEffect))
                    {
                        lstWingEffect.Add(sFakeObjEffect);
                    }
                    EffectManager.Instance.CreateEffect("WSUIeffect/" + sFakeObjEffect, WingEffectRoot, 0, sFakeObjEffect);
                }

                return;
            }
        }
        else
        {
            if (m_nowWingShow != null)
            {
                m_nowWingShow.HideFakeObj();
                m_nowTexFakeObj.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// List.IndexOf, so an id not in the list gives -1.
    /// </summary>
    private int GetIdxByWingId(int nWingId)
    {
        return m_onShowWingIdList.IndexOf(nWingId);
    }

    //更新突破按钮状态
    private void UpdateBreakBtnState(int level)
    {
        if (IsLocalCanBreak())
        {
            Tab_WingBase wb = WingData.GetWingDataByLevel(m_bigLevel, m_smallgLevel);
            if (wb == null)
            {
                return;
            }

            bool bLvIsEnough = level >= wb.LevelLimit;

            m_normalBreakBtn.enabled = bLvIsEnough;
            m_normalBreakBtn.gameObject.SetActive(bLvIsEnough);

            m_disableBreakBtn.enabled = !bLvIsEnough;
            m_disableBreakBtn.gameObject.SetActive(!bLvIsEnough);
            if (!bLvIsEnough)
            {
                UILabel breakLvLimitLable = m_disableBreakBtn.gameObject.transform.Find("Label").GetComponent<UILabel>();
                if (breakLvLimitLable != null)
                {
                    breakLvLimitLable.text = StrDictionary.GetClientDictionaryString(1417, wb.LevelLimit);
                }
            }
        }
    }

    private void ShowMaxLevelSign(bool isMaxLevel)
    {
    }

    /// <summary>
    /// Uses the cached m_smallgLevel, not WingData, so it reflects the last UpdateLevel call.
    /// </summary>
    private bool IsLocalCanBreak()
    {
        if (m_smallgLevel < eWingSmallLevel.FIFTH)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Stores the new levels before the row lookup, so they change even when no row exists and the
    /// method returns early. Then it draws the stars, the break-or-promote footer, the cost items,
    /// the combat power and the property deltas. isInit true skips the star effects, the break
    /// sound and the cost-item effects.
    /// </summary>
    private void UpdateLevel(eWingBigLevel bigLevel, eWingSmallLevel smallLevel, bool isInit = false)
    {
        GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
        var sb = new System.Text.StringBuilder();
        var bkSmallLevel = m_smallgLevel;
        //更新等级
        m_bigLevel = bigLevel;
        m_smallgLevel = smallLevel;

        Tab_WingBase wingBaseData = WingData.GetWingDataByLevel(m_bigLevel, m_smallgLevel);

        if (wingBaseData == null)
        {
            return;
        }


        /// 新逻辑:
        /// 1. 全服大等级 INVALID = -1;   (首次全服大等级:0)
        /// 2. 全服小等级 FIRST = 1       (首次全服小等级:1)
        for (eWingSmallLevel nextSmallLevel = eWingSmallLevel.FIRST; nextSmallLevel <= eWingSmallLevel.FIFTH; ++nextSmallLevel)
        {
            // Stars up to the new small level are lit, and only the next one shows its empty
            // placeholder. Example: THIRD lights stars 1–3, shows the placeholder on star 4 and
            // leaves star 5 blank.
            starObjArr[(int)nextSmallLevel - 1].SetActive(nextSmallLevel <= smallLevel);

            //初始都不显示特效
            starEffectObjArr[(int)nextSmallLevel - 1].SetActive(false);

            starEmptyArr[(int)nextSmallLevel - 1].SetActive(nextSmallLevel == smallLevel + 1);
        }

        // Effects play only on a real small-level change outside initialisation.
        if (!isInit && bkSmallLevel != m_smallgLevel)
        {
            for (eWingSmallLevel beforeNextSmallLevel = eWingSmallLevel.FIRST; beforeNextSmallLevel <= bkSmallLevel; ++beforeNextSmallLevel)
            {
                starEffectObjArr[(int)beforeNextSmallLevel - 1].SetActive(false);   //清除之前的特效
            }

            // At FIFTH or above the start is reset to INVALID, so every star from FIRST up to the
            // new level gets its effect instead of only the newly reached ones.
            if (m_smallgLevel >= eWingSmallLevel.FIFTH)
            {
                bkSmallLevel = eWingSmallLevel.INVALID;
            }

            sb.Remove(0, sb.Length);
            sb.Append("WSUIeffect/").Append(EFFECT_NAME_STAR);

            // Example: moving from SECOND to THIRD lights the effect on star 3 only, while
            // reaching FIFTH lights all five.
            for (eWingSmallLevel nextSmallLevel = bkSmallLevel + 1; nextSmallLevel <= smallLevel; ++nextSmallLevel)
            {
                GameObject obj = starEffectObjArr[(int)nextSmallLevel - 1];

                obj.SetActive(true);
                // Switching the level-up effect object off and back on re-activates it even when
                // it was already active.
                m_ShengJiEffect.SetActive(false);
                m_ShengJiEffect.SetActive(true);
                //必须保证刷新出经验表后播放
                if (smallLevel != eWingSmallLevel.FIRST)
                {
                    GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_EVENT.SOUND_WingBreak, 1);
                }

                // Each star holder gets its effect instance only once; later level-ups just
                // re-activate the holder.
                if (obj.transform.childCount == 0)  //没有特效
                {
                    EffectManager.Instance.CreateEffect(sb.ToString(), obj, 0, EFFECT_NAME_STAR);
                }
            }
        }

        //已满级
        if (m_wingData.GetMaxLevel() <= (int)bigLevel && smallLevel >= eWingSmallLevel.FIFTH)
        {
            m_breakBottomContainer.SetActive(false);
            m_promoteBottomContainer.SetActive(false);

            ShowWingRedPoint(m_wingData.CheckWingBreakBtnHint());
            GameManager.gameManager.UpAndRedPointManager.CheckWingLevelUp();
            m_promoteBottomContainer.SetActive(false);

            m_maxLevelSign.SetActive(true);
        }
        else
        {
            m_maxLevelSign.SetActive(false);
            //需要突破
            if (smallLevel >= eWingSmallLevel.FIFTH && IsLocalCanBreak())
            {
                UpdateBreakBtnState(GameManager.gameManager.PlayerDataPool.AttrData.Level); //按钮状态更改
                m_promoteBottomContainer.SetActive(false);
                m_breakBottomContainer.SetActive(true);

                ShowWingRedPoint(m_wingData.CheckWingBreakBtnHint());
                GameManager.gameManager.UpAndRedPointManager.CheckWingLevelUp();
            }
            else
            {
                m_promoteBottomContainer.SetActive(true);
                m_breakBottomContainer.SetActive(false);
            }
            // UpdateCostItem redraws promote and break costs only while the promote tab panel is
            // active; otherwise it redraws the unlock costs of the selected fantasy wing.
            UpdateCostItem(); //材料刷新

            if (!isInit)
            {
                // Puts a use effect on each level-up cost item after a real level change.
                for (int nCnt = 0; nCnt < m_LevelUpCostGrid.transform.childCount; ++nCnt)
                {
                    Transform trans = m_LevelUpCostGrid.transform.GetChild(nCnt);
                    if (trans != null)
                    {
                        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01", trans.gameObject, 0, "WS_UI_djshiyong_01", 1000);
                    }
                }
            }
        }

        int nCombatValue = CalcCombatPower(wingBaseData);
        m_CombatShow.SetCombat(nCombatValue);

        CommonSetProperty(wingBaseData, isInit);

        sb = null;
    }

    /// <summary>
    /// The comparison row is the next small level, or the first small level of the next big level
    /// once at FIFTH. Example: big level 2 at FIFTH compares against big 3, FIRST. When that row is
    /// missing no deltas show, and the max sign set earlier by UpdateLevel is replaced by this
    /// result.
    /// </summary>
    private void CommonSetProperty(Tab_WingBase wbCurrentSmallLevel, bool isInit)
    {
        ShowWingRedPoint(m_wingData.CheckWingBreakBtnHint());
        var sb = new System.Text.StringBuilder();
        //如果是最大等级就不算
        Tab_WingBase nextWb = null;
        if (m_smallgLevel < eWingSmallLevel.FIFTH)
        {
            nextWb = WingData.GetWingDataByLevel(m_bigLevel, m_smallgLevel + 1);
        }
        else
        {
            nextWb = WingData.GetWingDataByLevel(m_bigLevel + 1, eWingSmallLevel.FIRST);
        }
        SetProperty(m_wingData.WinBaseData, nextWb, m_promotePropertyGrid, null,isInit);//属性改变

        bool bIsShowPromote = nextWb != null ? true : false;
        m_maxLevelSign.SetActive(!bIsShowPromote);
    }

    /// <summary>
    /// Same test as the max-level check in UpdateLevel, but on the cached levels.
    /// </summary>
    public bool IsLocalAllFullLevel()
    {
        if(m_bigLevel < (eWingBigLevel)m_wingData.GetMaxLevel())
        {
            return false;
        }
        if(m_smallgLevel < eWingSmallLevel.FIFTH)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Opens the cached tab when one was stored, otherwise the level-up tab. In prop-unlock mode
    /// every content panel stays hidden, since that mode only shows the activation popup and closes
    /// on confirm. The shared name effect is then instantiated under two EffectRoot children and
    /// the description name effect under its root.
    /// </summary>
    private void Start()
    {
        int nCacheTabIndex = -1;

        if (!m_bIsPropUnLock)
        {
            nCacheTabIndex = UIManager.GetCacheUIInfo();
            if (nCacheTabIndex >= 0)
            {
                SwitchTab((TabType)nCacheTabIndex, true);
            }
            else
            {
                SwitchTab(TabType.LevelUpTab, true);
            }
        }
        else
        {
            m_promotePanel.SetActive(false);
            m_fantasyWingTabPanel.SetActive(false);

            m_activateKPJPanel.SetActive(false);
            m_promoteTabPanel.SetActive(false);
        }

        GameObject pEffectRoot = m_WingName.transform.parent.transform.Find("EffectRoot")?.gameObject;
        NGUITools.AddChild(pEffectRoot, m_NameEffect);
        GameObject titleEffectRoot = m_fantacyWingName.transform.parent.transform.Find("EffectRoot")?.gameObject;
        NGUITools.AddChild(titleEffectRoot, m_NameEffect);
        NGUITools.AddChild(m_DescNameEffectRoot, m_DescNameEffect);

    }


    private void SwitchTab(TabType type, bool bInit = false)
    {
        SetActiveContentTab(type, bInit);
    }

    /// <summary>
    /// Handler for Event_OnDiamondTabSelect; the tab index is cast straight to TabType.
    /// </summary>
    private void SwitchPanelActiveById(int id)
    {
        SwitchTab((TabType)id);
    }

    /// <summary>
    /// The flag is set before CloseUI so OnDisable sees it. Event_ChangeShader reaches this panel's
    /// ChangeShader, which hides the active tab's preview texture.
    /// </summary>
    public void CloseBtnOnClick()
    {
        m_isCloseByCloseBtn = true;

        CEventManager.Instance.FireEvent(EEventType.Event_ChangeShader);
        UIManager.CloseUI(EUIID.UI_WingPanel);

        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_EVENT.SOUND_PopUI_Close);
    }

    /// <summary>
    /// Switching to the level-up tab runs PromoteInit each time. Switching to the fantasy tab
    /// refills the list with the current filter and starts any queued activation popup. In both
    /// cases the tab is cached and the tab strip is synced.
    /// </summary>
    private void SetActiveContentTab(TabType tabIndex, bool bInit)
    {
        m_currentTabIndex = tabIndex;
        switch (tabIndex)
        {
            case TabType.LevelUpTab:
                m_promoteTabPanel.SetActive(true);
                m_fantasyWingTabPanel.SetActive(false);
                SetWingSpiritActive(true);
                PromoteInit();
                m_activateKPJPanel.SetActive(false);
                m_promotePanel.SetActive(true);
                break;
            case TabType.FantasyWingTab:
                m_ShengJiEffect.SetActive(false);
                m_promoteTabPanel.SetActive(false);
                m_fantasyWingTabPanel.SetActive(true);
                SetWingSpiritActive(false);
                m_state = ePlayState.PLAY_INVALID;
                FillScrollView(m_CurType);
                StartShowActivateWingPanel();
                break;
        }

        UIManager.AddCacheUIInfo((int)m_currentTabIndex);
        if (m_tabsControl != null)
        {
            m_tabsControl.SwitchTab((int)tabIndex);
        }
    }

    private TabType GetTabType(string tab_Name)
    {
        switch (tab_Name)
        {
            case "LevelUpTab":
                return TabType.LevelUpTab;
            case "FantasyWingTab":
                return TabType.FantasyWingTab;
            default:
                return TabType.InvalidTab;
        }
    }

    /// <summary>
    /// Checks the live WingData: fully levelled and below FIFTH each show a tip and stop. With
    /// enough break items it sends BREAK; otherwise it triggers the click handler of each break
    /// cost item instead of sending anything.
    /// </summary>
    public void BreakBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_EVENT.SOUND_OnClick);
        //突破:是否已经满级或者是否是突破层次
        if (m_wingData.IsAllFullLevel())
        {
            MessageTipManager.ShowTips(1309);
            return;
        }

        if (m_wingData.WingSmallLevel < eWingSmallLevel.FIFTH)
        {
            MessageTipManager.ShowTips(1307);//只有第5层级才能突破
            return;
        }

        Tab_WingBase wingBase = WingData.GetWingDataByLevel(m_wingData.WingBigLevel, m_wingData.WingSmallLevel);
        if (wingBase != null)
        {
            if (m_wingData.IsCanWingBreakByItem(wingBase))
            {
                SendPromoteMsg(OprType.BREAK);
            }
            else
            {
                for (int nCnt = 0; nCnt < m_BreakPropCostGrid.transform.childCount; ++nCnt)
                {
                    Transform trans = m_BreakPropCostGrid.transform.GetChild(nCnt);
                    if (trans != null)
                    {
                        UIItemCtrl tmpctrl = CheckAndAddComp<UIItemCtrl>(trans.gameObject, true);
                        tmpctrl.BtnOnClickNoneBtn();
                    }
                }
            }
        }
    }

    //袖甲包背包判断
    private void ConfirmBreakMaterialShortage()
    {
        // Stops with a tip when the bag has no free slot.
        if (MyBag.GetCanContainerSize() <= 0)
        {
            MessageTipManager.ShowTips(11624);
            return;
        }

        Tab_WingBase wingBase = WingData.GetWingDataByLevel(m_wingData.WingBigLevel, m_wingData.WingSmallLevel);
    }
    public void PlayBreakTipsEffect()
    {
    }

    /// <summary>
    /// Once break tips end, the next queued activation popup may start.
    /// </summary>
    private void BreakTipsPlayOver()
    {
        StartShowActivateWingPanel();
    }

    /// <summary>
    /// Both checks always run, so both tips can appear together. False means the wing is fully
    /// levelled or is waiting for a break, and in either case a level-up is blocked.
    /// </summary>
    private bool CommonCheck()
    {
        bool bRet = true;

        if (m_wingData.IsAllFullLevel())
        {
            bRet = false;
            MessageTipManager.ShowTips(1309);
        }

        if (m_wingData.IsCanBreak())
        {
            bRet = false;
            MessageTipManager.ShowTips(1310);
        }

        return bRet;
    }

    /// <summary>
    /// Only the operation type is sent; the reply arrives through the level and cost events this
    /// panel registers.
    /// </summary>
    private void SendPromoteMsg(OprType type)
    {
        CG_WingPractise_Ask msg = new CG_WingPractise_Ask();
        msg.type = (int)type;
        NetworkSystem.Instance.SendMessage(msg);
    }

    //使用道具提升或突破,先判断是道具，如果不够则判断材料
    public void PractiseByPropBtnOnClick()
    {
        // Blocks at max level or when a break is due, then sends USE_PROP only if the items for
        // the current row are enough; otherwise it shows a shortage tip.
        if (!CommonCheck())
        {
            return;
        }

        if (m_wingData.IsCanWingLevelUpByItem(m_wingData.WinBaseData))
        {
            SendPromoteMsg(OprType.USE_PROP);
        }
        else
        {
            MessageTipManager.ShowTips(1305);
        }
    }

    private void ConfirmPractiseMaterialShortage()
    {
    }

    /// <summary>
    /// Returns when no parameter is given; otherwise the first parameter times ten is sent as the
    /// shop tab. Example: a parameter of 3 selects tab 30.
    /// </summary>
    private void OnShowShopPanel(bool bSucc, object[] param)
    {
        if (param == null || param.Length == 0)
        {
            return;
        }

        int numF = Convert.ToInt32(param[0]);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_ExShopBuyTab, numF * 10);
    }

    private void HideIntroTipsPanel()
    {
    }

    //体验转生刷新花费物品
    private void UpdatePromoteCostItem()
    {
        int nNum = 0;
        {
            for (int i = 0; i < m_wingData.WinBaseData.PayItemIDList.Count; ++i)
            {
                int nId = m_wingData.WinBaseData.PayItemIDList[i];
                int nNeedCount = m_wingData.WinBaseData.PayItemList[i];
                if (nId >= 0 && nNeedCount > 0)
                {
                    GameObject obj = UITool.GetOrCreateGo(nNum, m_LevelUpCostGrid.transform, m_LevelUpItemObj);
                    UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(obj, true);
                    CItem citem = new CItem();
                    citem.ItemId = nId;
                    citem.ItemCount = MyBag.GetItemCountByDataId(nId);
                    itemCtrl.SetNeedCount(nNeedCount, true);
                    itemCtrl.ChangeItem(citem, m_wingItemCtrlBitNum);

                    itemCtrl.SetBtnOnClickNoneBtn();

                    nNum++;
                }
            }
        }
        UITool.SetChildActiveFalse(nNum, m_LevelUpCostGrid.transform);
        m_LevelUpCostGrid.Reposition();
    }
    /// <summary>
    /// Runs only at cached small level FIFTH and only when a row exists for the cached levels. The
    /// items come from the break id and count lists of the live WinBaseData, filtered like the pay
    /// items.
    /// </summary>
    private void UpdateBreakCostItem()
    {
        if (!IsLocalCanBreak())
        {
            return;
        }
        Tab_WingBase tLevelDetail = WingData.GetWingDataByLevel(m_bigLevel, m_smallgLevel);
        if (tLevelDetail == null)
        {
            return;
        }

        int nNum = 0;
        {
            for (int i = 0; i < m_wingData.WinBaseData.BreakItemIDList.Count; ++i)
            {
                int nId = m_wingData.WinBaseData.BreakItemIDList[i];
                int nNeedCount = m_wingData.WinBaseData.BreakItemList[i];
                if (nId >= 0 && nNeedCount > 0)
                {
                    GameObject obj = UITool.GetOrCreateGo(nNum, m_BreakPropCostGrid.transform, m_BreakPropItemObj);
                    UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(obj, true);
                    CItem citem = new CItem();
                    citem.ItemId = nId;
                    citem.ItemCount = MyBag.GetItemCountByDataId(nId);
                    itemCtrl.SetNeedCount(nNeedCount, true);
                    itemCtrl.ChangeItem(citem, m_wingItemCtrlBitNum);

                    itemCtrl.SetBtnOnClickNoneBtn();
                    itemCtrl.SetShowGetWay(true);

                    nNum++;
                }
            }
        }

        UITool.SetChildActiveFalse(nNum, m_BreakPropCostGrid.transform);
        m_BreakPropCostGrid.Reposition();
    }
    /// <summary>
    /// Handler for Event_UpdateWingPromoteItemCost; isUse is not read. Which costs are redrawn
    /// depends on which tab panel is active, and SetUnLockInfo returns when nothing is selected.
    /// </summary>
    private void UpdateCostItem(bool isUse = false)
    {
        if (m_promoteTabPanel.activeSelf)
        {
            UpdatePromoteCostItem();
            UpdateBreakCostItem();
        }
        else
        {
            SetUnLockInfo(m_currentWingTableItem);
        }
    }

    /// <summary>
    /// The buttons are built once, for NORMAL, SPECIAL and ALL (indices 0 to 2). Each button is
    /// named after its index so SelectSubBtnOnClick can parse it back.
    /// </summary>
    public void InitSelectSubBtnPanel()
    {
        Transform lbl = null;
        if(m_BtnGrid.transform.childCount == 0)
        {
            for (int i = 0; i <= (int)SelectWingType.ALL; ++i)
            {
                GameObject btnGo = NGUITools.AddChild(m_BtnGrid.gameObject, SelectSubBtn);
                btnGo.name = i.ToString();
                lbl = btnGo.transform.Find("Label");
                if (lbl != null)
                {
                    lbl.GetComponent<UILabel>().text = GetCurTypeLabel((SelectWingType)i);
                }
                UIEventListener.Get(btnGo).onClick = SelectSubBtnOnClick;
            }
        }

        m_BtnGrid.Reposition();

    }

    public void SelectMainBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_EVENT.SOUND_OnClick);
        SelectSubBtnPanel.SetActive(!SelectSubBtnPanel.activeSelf);

        // The arrow is flipped vertically while the sub-menu is open and horizontally while it is
        // closed.
        m_SelectArrow.flip = SelectSubBtnPanel.activeSelf == true ? UIBasicSprite.Flip.Vertically : UIBasicSprite.Flip.Horizontally;

        if (SelectSubBtnPanel.activeSelf)
        {
            InitSelectSubBtnPanel();
        }
    }
    /// <summary>
    /// INVALID matches no case, so the lookup runs with id -1.
    /// </summary>
    private string GetCurTypeLabel(SelectWingType curType)
    {
        string retLabel = string.Empty;
        int nStrId = -1;

        switch (curType)
        {
            case SelectWingType.NORMAL:
                nStrId = 2000061;
                break;
            case SelectWingType.SPECIAL:
                nStrId = 2000060;
                break;
            case SelectWingType.ALL:
                nStrId = 1667016;
                break;       
        }

        return StrDictionary.GetClientDictionaryString(nStrId);
    }

    /// <summary>
    /// The list is refilled only when the button name parses and names a different type; picking
    /// the current type just closes the menu.
    /// </summary>
    public void SelectSubBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_EVENT.SOUND_OnToggle);
        SelectSubBtnPanel.SetActive(false);

        m_SelectArrow.flip = UIBasicSprite.Flip.Horizontally;

        int nSubIndex = (int)m_CurType;

        if (int.TryParse(go.name, out nSubIndex))
        {
            if (nSubIndex != (int)m_CurType)
            {
                m_CurType = (SelectWingType)nSubIndex;
                m_SelectMainLabel.text = GetCurTypeLabel(m_CurType);
                FillScrollView(m_CurType);
            }
        }
    }

    public void OnCloseSelectBtnPanel()
    {
        m_SelectArrow.flip = UIBasicSprite.Flip.Horizontally;
        SelectSubBtnPanel.SetActive(false);
    }

    /// <summary>
    /// A row is listed only if it is marked for the UI, is owned when it shows only after getting,
    /// matches the type filter, and passes IsShowCondition. Each listed row gets a state: worn
    /// (selected at once), owned (can be changed to), or not owned, and a not-owned type 1 row also
    /// gets its unlockable flag. Rows are placed one cell height apart downward, so with cellHeight
    /// 100 the third listed row sits at y = -200.
    /// </summary>
    private void FillScrollView(SelectWingType wingType = SelectWingType.ALL)
    {
        if (wingType == SelectWingType.INVALID)
        {
            return;
        }

        m_lstWingTableItem.Clear();

        // Hides the previous rows; NGUITools.GetChild below reuses them before creating new ones
        // from the prefab.
        NGUITools.HideChildren(m_grid, itemRoot01);

        List<Tab_WingTransmog> lst = DataInstance<Tab_WingTransmog>.Instance.ListData;
        var lstCount = lst.Count;

        Tab_WingTransmog wtm;
        WingTableItem wtItem;
        GameObject obj;
        SMDWingUnit unit;
        int nIndex = 0;
        bool bFlag = false;

        for (int i = 0; i < lstCount; ++i)
        {
            wtm = lst[i];

            if (!wtm.IsShowOnUI)
            {
                continue;
            }

            if(wtm.IsShowAfterGetting && m_wingData.GetWingUnit(wtm.ID) == null)
            {
                continue;
            }

            if(wingType != SelectWingType.ALL && wtm.UnlockType != (int)wingType)
            {
                continue;
            }

            if(!IsShowCondition(wtm))
            {
                continue;
            }

            obj = NGUITools.GetChild(m_grid.gameObject, itemRoot01, m_prfbWingTableItem);

            obj.transform.localPosition = new Vector3(0f, -m_grid.cellHeight * nIndex);

            wtItem = CheckAndAddComp<WingTableItem>(obj, true);
            if (wtItem == null)
            {
                wtItem = CheckAndAddComp<WingTableItem>(obj, true);
            }
            m_lstWingTableItem.Add(wtItem);

            wtItem.m_wtm = wtm;

            wtItem.Index = nIndex++;

            // The click is bound to the icon object; WingTableItemOnClick then reads the
            // WingTableItem from the icon's parent.
            UIEventListener.Get(wtItem.m_itemCtrl.gameObject).onClick = WingTabClickSound;

            UIManager.SetItemIcon(wtItem.m_itemCtrl.m_ItemIcon, wtm.IconPath, null);

            Tab_WingBase vWingBase = DataInstance<Tab_WingBase>.Instance.GetDataById(wtm.UnlockID);

            unit = m_wingData.GetWingUnit(wtm.ID);
            if (unit != null && m_wingData.WingId == wtItem.m_wtm.ID)
            {
                // With no pending selection, the worn wing becomes the selection, so DelayCall
                // scrolls to it.
                if (m_wingData.SelectedWingId == -1)
                {
                    m_wingData.SelectedWingId = m_wingData.WingId;
                }
                wtItem.State = WingTableItem.eState.CURRENT_SHOW;
                bFlag = true;
                WingTableItemOnClick(wtItem.m_itemCtrl.gameObject);
            }
            else if (unit != null)
            {
                wtItem.m_unLockableFlag.SetActive(false);
                wtItem.State = WingTableItem.eState.CHANGE_SHOW;
            }
            else
            {
                wtItem.State = WingTableItem.eState.NOT_GET;

                if(wtItem.m_wtm.UnlockType == 1)
                {
                    bool bCanUnLock = m_wingData.IsCanFantasyWingUnLock(wtItem.m_wtm);
                    // Only the first unlockable wing in list order is kept, and only while no
                    // other is pending.
                    if(bCanUnLock && m_UnlockWingId == -1)
                    {
                        m_UnlockWingId = wtItem.m_wtm.ID;
                    }
                    wtItem.m_unLockableFlag.SetActive(bCanUnLock);
                }
            }
        }

        m_grid.RepositionNow = true;

        m_scrollView.ResetPosition();

        // Dragging is turned off when all rows fit in the view.
        m_scrollView.disableDragIfFits = !m_scrollView.shouldMoveVertically;

        // When the worn wing is not in the filtered list, the first row is selected instead.
        if(!bFlag && m_grid.transform.childCount > 0)
        {
            wtItem = CheckAndAddComp<WingTableItem>(m_grid.transform.GetChild(0).gameObject, true);
            WingTableItemOnClick(wtItem.m_itemCtrl.gameObject);
        }

        ShowFantacyWing(true);

        AddAndProcessCoroutine(DelayCall());
    }

    /// <summary>
    /// Waits 0.1 s, then selects the pending wing, with a pending unlock taking priority over
    /// SelectedWingId. Rows at index 5 or more are scrolled to, and both pending ids are then reset
    /// even if no row matched.
    /// </summary>
    IEnumerator DelayCall()
    {
        yield return new WaitForSeconds(0.1f);//这一个是保证ScrollView 初始化出来

        if (m_wingData.SelectedWingId != -1 || m_UnlockWingId != -1)
        {
            //弹到当前翅膀的列表页面
            int SelectWingId = -1;
            if(m_UnlockWingId != -1)
            {
                SelectWingId = m_UnlockWingId;
            }
            else
            {
                SelectWingId = m_wingData.SelectedWingId;
            }
            WingTableItem targetItem = GetWingTableItem(SelectWingId);
            if (null != targetItem)//因为只刷新了建模，带翅膀特效的不在标准位置，偶尔会出现null导致异常
            {
                WingTableItemOnClick(targetItem.m_itemCtrl.gameObject);
                //只允许往下拉
                if (targetItem.Index >= 5)
                {
                    // nRealIndex is the number of rows below the target. With fewer than 3 below,
                    // the panel moves so the end of the list shows: (count - 6) × cellHeight + 50.
                    // Otherwise it moves cellHeight × (index - 2). Example: 20 rows of 100, index
                    // 8 moves 600; index 18 moves 14 × 100 + 50 = 1450.
                    int nRealIndex = m_grid.transform.childCount - 1 - targetItem.Index;

                    Vector3 panelPos = m_scrollView.panel.transform.localPosition;
                    float nMoveHeight = 0;

                    //头部
                    if (nRealIndex < 3 && nRealIndex >= 0)
                    {
                        nMoveHeight = (m_grid.transform.childCount - 6) * m_grid.cellHeight + 50f;
                    }
                    else   //主体
                    {
                        nMoveHeight = m_grid.cellHeight * (targetItem.Index - 2);
                    }

                    panelPos.y += nMoveHeight;
                    SpringPanel.Begin(m_scrollView.gameObject, panelPos, 10f);
                }
            }

            //重置等待状态初始化
            m_UnlockWingId = -1;
            m_wingData.SelectedWingId = -1;
        }
    }

    /// <summary>
    /// Linear search of the grid's children by transmog id; null when none matches.
    /// </summary>
    private WingTableItem GetWingTableItem(int wingId)
    {
        WingTableItem wti = null;
        for (int i = 0; i < m_grid.transform.childCount; ++i)
        {
            wti = CheckAndAddComp<WingTableItem>(m_grid.transform.GetChild(i).gameObject, true);
            if (wti.m_wtm.ID == wingId)
            {
                return wti;
            }
        }

        return null;
    }

    /// <summary>
    /// A row is shown once the server has been open OpenServerDay days, counting from the date part
    /// of the open date only. Before that, it is shown only if the wing is owned or can already be
    /// unlocked.
    /// </summary>
    private bool IsShowCondition(Tab_WingTransmog vConfig)
    {
        if(vConfig == null)
        {
            return false;
        }

        if (TimeCheckHelp.IsAfterDays
            (new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year,
            GameManager.gameManager.ServerCfg.ServerOpenDate.Month,
            GameManager.gameManager.ServerCfg.ServerOpenDate.Day), vConfig.OpenServerDay))
        {
            return true;
        }

        if (m_wingData.GetWingUnit(vConfig.ID) != null)
        {
            return true;
        }

        if(m_wingData.IsCanFantasyWingUnLock(vConfig))
        {
            return true;
        }

        return false;
    }

    //翅膀名字的显示
    private void ShowFantacyWing(bool bIsShow)
    {
        if (bIsShow)
        {
            if (m_nowWingShow == null)
            {
                m_nowWingShow = new FakeObject();
            }

            if (m_currentWingTableItem != null && (m_nowWingShow != null && m_nowWingShow.FakeObjectById == null ||
               m_nowWingShow.FakeObjectById.Id != m_currentWingTableItem.m_wtm.MenuFakeObjID))
            {
                m_nowWingShow.initFakeObject(m_currentWingTableItem.m_wtm.MenuFakeObjID, GameManager.gameManager.ActiveScene.FakeObjTrans,
                       GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1,
                       EFakeObjActivityAvatarType.Type_UIShow);

                m_nowWingShow.HideWeapons();

                m_TexFakeObj.gameObject.SetActive(true);


                //extend 翅膀特效
                string sFakeObjEffect = m_currentWingTableItem.m_wtm.FakeObjEffect;
                if (!string.IsNullOrEmpty(sFakeObjEffect))
                {
                    if (!lstWingEffect.Contains(sFakeObjEffect))
                    {
                        lstWingEffect.Add(sFakeObjEffect);
                    }
                    EffectManager.Instance.CreateEffect("WSUIeffect/" + sFakeObjEffect, WingEffectRoot, 0, sFakeObjEffect);
                }
            }
        }
    }
    /// <summary>
    /// Integer division by 100 followed by a remainder. Example: id 250 gives 2 % 1076000 = 2.
    /// </summary>
    private int GetWingOrderId(int nWingId)
    {
        return (nWingId / 100) % 1076000;
    }

    //the unit of shining box effect
    private void ChangeWing(WingTableItem wti, bool bUpdateModel)
    {
        // Updates the name, the optional model, the change/unlock button, the unlock panel and the
        // property panel for the row, then records the owned unit for the expiry label.
        if (wti == null)
        {
            return;
        }

        UIManager.SetLabel(m_fantacyWingName, wti.m_wtm.Name);

        if (bUpdateModel)
        {
            ShowFantacyWing(true);
        }
        SetShowBtnState(wti.State != WingTableItem.eState.NOT_GET);

        SMDWingUnit unit = m_wingData.GetWingUnit(wti.m_wtm.ID);
        if (unit == null)
        {
            m_fashionUnlock.SetActive(true);
            m_fanUnLock.SetActive(true);
            
            //解锁条件
            SetUnLockInfo(wti);
        }
        else
        {
            m_fashionUnlock.SetActive(false);
            m_fanUnLock.SetActive(false);
            //已解锁显示重置的情况
            if (wti.m_wtm.UnlockType == 0 && m_wingData.WinBaseData.ID < wti.m_wtm.UnlockID)
            {
                SetUnLockInfo(wti);
            }
            else if (wti.m_wtm.UnlockType == 0 && wti.m_wtm.WingLevel == 0)
            {
                SetUnLockInfo(wti);
            }
            else
            {
                m_notOwnedWingContainer.SetActive(false);
            }
        }

        // Type 1 rows show the description container and properties of their UnlockID row, with no
        // comparison row and so no "+" deltas. Other rows show level-based properties from
        // GetWingBaseByLevel. In both cases the combat power comes from the row whose properties
        // are drawn.
        m_fashionDescContainer.SetActive(wti.m_wtm.UnlockType == 1);
        m_fanPropertyContainer.SetActive(!m_fashionDescContainer.activeSelf);
        if (m_fashionDescContainer.activeSelf)
        {
            if (wti.m_wtm.UnlockType == 0)
            {
                return;
            }

            Tab_WingBase preWb = null;
            Tab_WingBase nowWb = null;
            nowWb = DataInstance<Tab_WingBase>.Instance.GetDataById(wti.m_wtm.UnlockID);

            SetProperty(nowWb, preWb, m_fanPropertyGrid, wti.m_wtm);

            //计算战力
            int nCombatValue = CalcCombatPower(nowWb);
            m_CombatShow.SetCombat(nCombatValue);
        }
        else
        {
            ////每次都算当前等级以及下一等级的属性
            Tab_WingBase nextWb = null;
            Tab_WingBase curWb = null;
            curWb = GetWingBaseByLevel(wti.m_wtm.WingLevel, ref nextWb);
            SetProperty(curWb, nextWb, m_fanPropertyGrid, wti.m_wtm);

            //计算战力
            int nCombatValue = CalcCombatPower(curWb);
            m_CombatShow.SetCombat(nCombatValue);
        }

        // The unlock red point mirrors the row's unlockable flag.
        m_unlockRedPoint.SetActive(wti.m_unLockableFlag.activeSelf);

        curSelectWing = unit;
    }

    /// <summary>
    /// The label is shown only for an owned unit with a positive ExpireTime. The TimeSpan
    /// constructor takes 100 ns ticks, so multiplying the remaining value by 10,000 reads it as
    /// milliseconds. Days are shown only when there is at least one and seconds only when there are
    /// none. Example: 1 day 2 h 3 min shows days, hours and minutes only.
    /// </summary>
    private void UpdateWingExpireTime()
    {
        SMDWingUnit tmpWing = curSelectWing;
        bool bShowExpireTimeBoard = curSelectWing != null
                && curSelectWing.ExpireTime > 0;
        UIChecker.SetActive(mExpireTimeLab.gameObject, bShowExpireTimeBoard);
        if (bShowExpireTimeBoard)
        {
            long passSec = tmpWing.ExpireTime - ServerTimeHelper.CurServerTime;
            TimeSpan ts = new TimeSpan((long)passSec * 10000);
            var sb = MyStrBuilder.Get();
            sb.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(194305).StrDictionary);
            sb.Append(":");
            if(ts.Days > 0)
            {
                sb.Append(ts.Days);
                sb.Append(Utils.Day);
            }
            sb.Append(ts.Hours);
            sb.Append(Utils.Hour);
            sb.Append(ts.Minutes);
            sb.Append(Utils.Minute);
            if(ts.Days <= 0)
            {
                sb.Append(ts.Seconds);
                sb.Append(Utils.Second);
            }
            string pStrMsg = sb.ToString();
            MyStrBuilder.Recycle(sb);
            UIManager.SetLabel(mExpireTimeLab, pStrMsg);
        }
    }

    /// <summary>
    /// A self-learn row with WingLevel 0 hides the whole unlock section. Other self-learn rows show
    /// the get-way text built from their UnlockID row's name. Any other type shows the unlock item
    /// costs, paired and pooled like the pay items.
    /// </summary>
    private void SetUnLockInfo(WingTableItem vWingTableItem)
    {
        if(vWingTableItem == null)
        {
            return;
        }

        m_notOwnedWingContainer.SetActive(true);

        bool bIsSelfLearn = vWingTableItem.m_wtm.UnlockType == 0;
        if(!(vWingTableItem.m_wtm.WingLevel == 0 && bIsSelfLearn))
        {
            m_getWayContentLabel.gameObject.SetActive(bIsSelfLearn);
            m_UnLockCostGrid.gameObject.SetActive(!bIsSelfLearn);
            m_unLockItemBg.gameObject.SetActive(!bIsSelfLearn);

            Tab_WingBase wingBase = DataInstance<Tab_WingBase>.Instance.GetDataById(vWingTableItem.m_wtm.UnlockID);

            if (wingBase != null)
            {
                m_getWayContentLabel.text = StrDictionary.GetClientDictionaryString(1429, wingBase.Name);
            }

            if (!bIsSelfLearn)
            {
                int nNum = 0;
                {
                    for (int i = 0; i < vWingTableItem.m_wtm.UnLockItemIdList.Count; ++i)
                    {
                        int nId = vWingTableItem.m_wtm.UnLockItemIdList[i];
                        int nNeedCount = vWingTableItem.m_wtm.UnLockItemNumList[i];
                        if (nId >= 0 && nNeedCount > 0)
                        {
                            GameObject obj = UITool.GetOrCreateGo(nNum, m_UnLockCostGrid.transform, m_unLockItemCtrl.gameObject);
                            UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(obj, true);
                            CItem citem = new CItem();
                            citem.ItemId = nId;
                            citem.ItemCount = MyBag.GetItemCountByDataId(nId);
                            itemCtrl.SetNeedCount(nNeedCount, true);
                            itemCtrl.ChangeItem(citem, m_wingItemCtrlBitNum);

                            itemCtrl.SetBtnOnClickNoneBtn();

                            nNum++;
                        }
                    }
                }
                UITool.SetChildActiveFalse(nNum, m_UnLockCostGrid.transform);
                m_UnLockCostGrid.Reposition();
            }
        }
        else
        {
            m_getWayContentLabel.gameObject.SetActive(false);
            m_UnLockCostGrid.gameObject.SetActive(false);
            m_unLockItemBg.SetActive(false);
        }
    }

    /// <summary>
    /// go is the icon; its parent holds the WingTableItem. Clicking the selected row again does
    /// nothing, and otherwise the Selected flag moves before ChangeWing reloads the model.
    /// </summary>
    private void WingTableItemOnClick(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        WingTableItem wti = CheckAndAddComp<WingTableItem>(go.transform.parent.gameObject, true);

        if (m_currentWingTableItem != null && m_currentWingTableItem == wti)
        {
            return;
        }

        if(m_currentWingTableItem != null)
        {
            m_currentWingTableItem.Selected = false;
        }

        m_currentWingTableItem = wti;

        m_currentWingTableItem.Selected = true;

        ChangeWing(m_currentWingTableItem, true);
    }

    private void WingTabClickSound(GameObject go)
    {
        WingTableItemOnClick(go);
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_EVENT.SOUND_OnItemClick);
    }

    /// <summary>
    /// Row i of the grid shows property i of WING_PROPERTY_STR, and the avatar experience row is
    /// drawn only in the fantasy grid. Deltas are next minus current and shown only when positive:
    /// attack 120 against a next value of 150 shows "+30". vCurrWingBase is dereferenced for every
    /// row, so it must not be null.
    /// </summary>
    private void SetProperty(Tab_WingBase vCurrWingBase, Tab_WingBase vNextWingBase, UIGrid vGridContainer, Tab_WingTransmog vWingTrans = null, bool isInit = true)
    {
        WingPropertyLine wpl;
        string typeStr = string.Empty;
        string basePro = string.Empty;
        string addPro = string.Empty;
        string maxStr = StrDictionary.GetClientDictionaryString(1312);//#{1312}

        for (int i = 0; i < (int)WING_PROPERTY_STR.MAX; ++i)
        {
            if (i == (int)WING_PROPERTY_STR.AVATAR_EXP && vGridContainer != m_fanPropertyGrid)
            {
                continue;
            }

            typeStr = string.Empty;
            basePro = string.Empty;
            addPro = string.Empty;

            wpl = CheckAndAddComp<WingPropertyLine>(vGridContainer.transform.GetChild(i).gameObject, true);
            switch (i)
            {
                case (int)WING_PROPERTY_STR.ATTACK_TYPE:
                    typeStr = UIManager.GetAttrNameById(vCurrWingBase.Attribute0ID);
                    basePro = UIManager.GetAttrValueTxt(vCurrWingBase.Attribute0Value, (EPropertyType)vCurrWingBase.Attribute0ID);

                    if (vNextWingBase != null)
                    {
                        int nAddPro = vNextWingBase.Attribute0Value - vCurrWingBase.Attribute0Value;
                        if (nAddPro > 0)
                        {
                            addPro = "+" + UIManager.GetAttrValueTxt(nAddPro, (EPropertyType)vCurrWingBase.Attribute0ID);
                        }     
                    }
                    break;

                case (int)WING_PROPERTY_STR.ATTACK_PERCENT:
                    typeStr = UIManager.GetAttrNameById(vCurrWingBase.Attribute1ID);
                    basePro = UIManager.GetAttrValueTxt(vCurrWingBase.Attribute1Value, (EPropertyType)vCurrWingBase.Attribute1ID);

                    if (vNextWingBase != null)
                    {
                        int nAddPro = vNextWingBase.Attribute1Value - vCurrWingBase.Attribute1Value;
                        if (nAddPro > 0)
                        {
                            addPro = "+" + UIManager.GetAttrValueTxt(nAddPro, (EPropertyType)vCurrWingBase.Attribute1ID);
                        }
                    }

                    break;

                case (int)WING_PROPERTY_STR.DEFENCE_PERCENT:
                    typeStr = UIManager.GetAttrNameById(vCurrWingBase.Attribute2ID);
                    basePro = UIManager.GetAttrValueTxt(vCurrWingBase.Attribute2Value, (EPropertyType)vCurrWingBase.Attribute2ID);

                    if (vNextWingBase != null)
                    {
                        int nAddPro = vNextWingBase.Attribute2Value - vCurrWingBase.Attribute2Value;
                        if (nAddPro > 0)
                        {
                            addPro = "+" + UIManager.GetAttrValueTxt(nAddPro, (EPropertyType)vCurrWingBase.Attribute2ID);
                        }
                    }

                    break;
                case (int)WING_PROPERTY_STR.SPEED:
                    typeStr = StrDictionary.GetClientDictionaryString(1667111);//移动速度
                    basePro = vCurrWingBase.FlySpeed.ToString();

                    if (vNextWingBase != null)
                    {
                        int nAddPro = (int)(vNextWingBase.FlySpeed - vCurrWingBase.FlySpeed);
                        if (nAddPro > 0)
                        {
                            addPro = "+" + nAddPro.ToString();
                        }
                    }
                    break;
                case (int)WING_PROPERTY_STR.START_SPEED:
                    typeStr = StrDictionary.GetClientDictionaryString(1667112);//起飞速度
                    basePro = vCurrWingBase.QuickenFlySpeed.ToString();

                    if (vNextWingBase != null)
                    {
                        int nAddPro = (int)(vNextWingBase.QuickenFlySpeed - vCurrWingBase.QuickenFlySpeed);
                        if (nAddPro > 0)
                        {
                            addPro = "+" + nAddPro.ToString();
                        }
                    }

                    break;
                case (int)WING_PROPERTY_STR.MAX_POWER:
                    typeStr = StrDictionary.GetClientDictionaryString(1667113);
                    basePro = vCurrWingBase.WingPowerMax.ToString();

                    if (vNextWingBase != null)
                    {
                        int nAddPro = (int)(vNextWingBase.WingPowerMax - vCurrWingBase.WingPowerMax);
                        if (nAddPro > 0)
                        {
                            addPro = "+" + nAddPro.ToString();
                        }
                    }
                    break;
                case (int)WING_PROPERTY_STR.AVATAR_EXP:
                    typeStr = StrDictionary.GetClientDictionaryString(1667114);
                    if(vWingTrans == null)
                    {
                        // Returns from the whole method, so this row's Init and the grid's
                        // Reposition are skipped when no transmog row is given.
                        return;
                    }

                    basePro = vWingTrans.AvatarExp.ToString();
                    break;

            }

            // When this row has a delta but its arrow is hidden, every arrow tween in the grid is
            // restarted from the start so the arrows move in step.
            if (!vGridContainer.transform.GetChild(i).Find("Arrow").gameObject.activeSelf
                     && !string.IsNullOrEmpty(addPro))
            {
                for (int nIndex = 0; nIndex < vGridContainer.transform.childCount; nIndex++)
                {
                    TweenPosition tween = vGridContainer.transform.GetChild(nIndex).Find("Arrow").GetComponent<TweenPosition>();
                    tween.enabled = false;
                    tween.tweenFactor = 0f;
                    tween.enabled = true;
                }
            }

            wpl.Init(typeStr, basePro, addPro, isInit);
        }
        vGridContainer.Reposition();
    }

    /// <summary>
    /// Level 0 gives the row for big level INVALID, small FIRST. A level above the player's gives
    /// that level at FIRST. The player's own level below FIFTH gives the current small level and
    /// sets the next one. Any other level gives FIFTH. Example at big 3, small SECOND: 3 gives (3,
    /// 2) with next (3, 3), 5 gives (5, 1) and 2 gives (2, 5).
    /// </summary>
    private Tab_WingBase GetWingBaseByLevel(int nLevel, ref Tab_WingBase vNextWingBase)
    {
        bool bIsSpecial = (nLevel > (int)m_wingData.WingBigLevel);
        if (nLevel == 0)
        {
            return WingData.GetWingDataByLevel(eWingBigLevel.INVALID, eWingSmallLevel.FIRST);
        }

        if (bIsSpecial)
        {
            return WingData.GetWingDataByLevel((eWingBigLevel)nLevel, eWingSmallLevel.FIRST);
        }
        else
        {
            if (nLevel == (int)m_wingData.WingBigLevel && (int)m_wingData.WingSmallLevel < (int)eWingSmallLevel.FIFTH)
            {
                vNextWingBase = WingData.GetWingDataByLevel((eWingBigLevel)nLevel, m_wingData.WingSmallLevel + 1);
                return WingData.GetWingDataByLevel((eWingBigLevel)nLevel, (eWingSmallLevel)m_wingData.WingSmallLevel);
            }
            return WingData.GetWingDataByLevel((eWingBigLevel)nLevel, eWingSmallLevel.FIFTH);
        }
    }

    /// <summary>
    /// enable means the selected wing is owned. If it is the worn wing, the Disable sprite shows
    /// and the button, its scale and its sound are turned off; any other case leaves the button
    /// active. The unlock sprite appears only for unowned wings whose UnlockType is not 0.
    /// </summary>
    private void SetShowBtnState(bool enable)
    {
        m_changeWingSprite.SetActive(enable);
        if (enable)
        {
            GameObject enableSprite = m_changeWingSprite.transform.Find("Enable").gameObject;
            enableSprite.SetActive(m_currentWingTableItem.m_wtm.ID != m_wingData.WingId);
            m_changeWingSprite.transform.Find("Disable").gameObject.SetActive(!enableSprite.activeSelf);

            if (enableSprite.activeSelf)
            {
                m_showBtn.enabled = true;
                m_showBtn.gameObject.GetComponent<UIButtonScale>().enabled = true;
                m_showBtn.gameObject.GetComponent<UIPlaySound>().enabled = true;
            }
            else
            {
                m_showBtn.enabled = false;
                m_showBtn.gameObject.GetComponent<UIButtonScale>().enabled = false;
                m_showBtn.gameObject.GetComponent<UIPlaySound>().enabled = false;
            }
        }
        else
        {
            m_showBtn.enabled = true;
            m_showBtn.gameObject.GetComponent<UIButtonScale>().enabled = true;
            m_showBtn.gameObject.GetComponent<UIPlaySound>().enabled = true;
        }

        if (!enable && m_currentWingTableItem.m_wtm.UnlockType == 0)
        {
            m_unLockWingSprite.SetActive(false);
        }
        else
        {
            m_unLockWingSprite.SetActive(!enable);
        }
    }

    /// <summary>
    /// Handler for Event_UpdateWingChange. It re-evaluates the state of each existing row without
    /// rebuilding the list, then redraws the selection without reloading the model.
    /// </summary>
    private void UpdateFantasyWingShow(int currWingId)
    {
        int nLiecount = DataInstance<Tab_WingTransmog>.Instance.ListData.Count;

        Tab_WingTransmog wtm;
        GameObject go;
        WingTableItem wti;
        SMDWingUnit unit;
        int i = 0;
        while (i < m_grid.transform.childCount)
        {
            go = m_grid.transform.GetChild(i).gameObject;
            wti = CheckAndAddComp<WingTableItem>(go, true);

            wtm = wti.m_wtm;

            Tab_WingBase vWingBase = DataInstance<Tab_WingBase>.Instance.GetDataById(wtm.UnlockID);

            unit = m_wingData.GetWingUnit(wtm.ID);

            if (unit != null && m_wingData.WingId == wti.m_wtm.ID)
            {
                wti.State = WingTableItem.eState.CURRENT_SHOW;

                if(wti.m_wtm.UnlockType == 1)
                {
                    wti.m_unLockableFlag.SetActive(false);
                    m_UnLockCostGrid.gameObject.SetActive(false);
                }

                SetShowBtnState(true);
            }
            else if (unit != null)
            {
                wti.m_unLockableFlag.SetActive(false);
                wti.State = WingTableItem.eState.CHANGE_SHOW;
            }
            else
            {
                wti.State = WingTableItem.eState.NOT_GET;

                if(wti.m_wtm.UnlockType == 1)
                {
                    bool bCanUnLock = m_wingData.IsCanFantasyWingUnLock(wti.m_wtm);
                    wti.m_unLockableFlag.SetActive(bCanUnLock);
                }
            }
            ++i;
        }

        ChangeWing(m_currentWingTableItem, false);//此时应该显示已激活
    }

    private void SetPanelCallType(GameDefine_Globe.EPanelsCallType type)
    {
        m_callType = type;
    }

    /// <summary>
    /// When the change sprite shows, type 0 is sent for an owned wing and a tip is shown for an
    /// unowned one. Otherwise type 1 is sent after a client-side check that every needed unlock
    /// item is in the bag in the needed count; any missing or short item shows a tip and sends
    /// nothing.
    /// </summary>
    public void ShowBtnOnClick()
    {
        if (m_currentWingTableItem == null)
        {
            return;
        }

        CG_WingChange_Ask msg = new CG_WingChange_Ask();
        if (m_changeWingSprite.activeSelf)
        {
            if (m_currentWingTableItem.State == WingTableItem.eState.NOT_GET)
            {
                MessageTipManager.ShowTips(1416);
                return;
            }
            else
            {
                msg.type = 0;
            }
        }
        else
        {
            msg.type = 1;


            for (int i = 0; i < m_currentWingTableItem.m_wtm.UnLockItemIdList.Count; ++i)
            {
                int nId = m_currentWingTableItem.m_wtm.UnLockItemIdList[i];
                int nNeedCount = m_currentWingTableItem.m_wtm.UnLockItemNumList[i];
                if (nId >= 0 && nNeedCount > 0)
                {

                    CItem citem = MyBag.GetItemByItemId(nId);

                    if (citem == null)
                    {
                        MessageTipManager.ShowTips(1430);
                        return;
                    }

                    if (citem.ItemCount < nNeedCount)
                    {
                        MessageTipManager.ShowTips(1430);
                        return;
                    }
                }
            }
        }


        msg.wingId = m_currentWingTableItem.m_wtm.ID;

        NetworkSystem.Instance.SendMessage(msg);
    }

    //突破成功
    private void PlayerBreakEffect()
    {
        CheckUnLockWingOnWingLvlUp();
    }

    /// <summary>
    /// Finds the first self-learn row whose UnlockID equals the current wing row's ID and queues it
    /// as a non-prop unlock; at most one wing is queued per call.
    /// </summary>
    private void CheckUnLockWingOnWingLvlUp()
    {
        List<Tab_WingTransmog> lst = DataInstance<Tab_WingTransmog>.Instance.ListData;
        if (lst == null || lst.Count == 0)
        {
            return;
        }

        Tab_WingBase bas = m_wingData.WinBaseData;
        if (bas == null)
        {
            return;
        }

        for (int indx = 0; indx < lst.Count; ++indx)
        {
            if (lst[indx].UnlockType == 0)
            {
                if (lst[indx].UnlockID == bas.ID)
                {
                    EnqueueActivateWing(lst[indx].ID, false);

                    return;
                }
            }
        }
    }

    /// <summary>
    /// The prop-unlock flag belongs to the panel, not to the queued entry, so the last call decides
    /// how ConfirmWingBtnOnClick behaves.
    /// </summary>
    private void EnqueueActivateWing(int nWingId, bool bIsPropUnLock)
    {
        m_bIsPropUnLock = bIsPropUnLock;
        m_showActivateQueue.Enqueue(nWingId);   //注意:当且仅当升级解锁的时候需要解锁
        StartShowActivateWingPanel();
    }

    /// <summary>
    /// Only one popup at a time: it dequeues when none is open and the queue has entries, and
    /// otherwise calls PlayBreakTipsEffect.
    /// </summary>
    private void StartShowActivateWingPanel()
    {
        if (!m_isOnShowActivateWing && m_showActivateQueue.Count > 0)
        {
            m_isOnShowActivateWing = true;
            ShowActivateWingPanel(m_showActivateQueue.Dequeue());   //注意自动解锁翅膀
        }
        else
        {
            PlayBreakTipsEffect();
        }
    }

    /// <summary>
    /// Counts the label down once per second and then confirms. Example: 3 shows 3, then 2, 1 and
    /// 0, and confirms after about three seconds.
    /// </summary>
    private IEnumerator AutoClickAfterWait(int WaitTime)
    {
        m_timeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11173, WaitTime);
        int LeftTime = WaitTime;
        for (int i = 0; i < WaitTime; ++i)
        {
            yield return new WaitForSeconds(1f);
            LeftTime--;
            m_timeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11173, LeftTime);
        }

        ConfirmWingBtnOnClick();
    }

    /// <summary>
    /// Opens the new-model UI and, once it is shown, sends it the wing id with
    /// ConfirmWingBtnOnClick as the confirm callback. That callback is what clears
    /// m_isOnShowActivateWing. Through Event_ShowActivateWingPanel this can also run without
    /// passing through the queue.
    /// </summary>
    private void ShowActivateWingPanel(int nWingId)
    {
#region 获得新模型面板

        UIManager.ShowUI(EUIID.GetNewModelUI, (bool b, object[] param) => 
        {
            CEventManager.Instance.FireEvent<int, GetNewModelType, GetNewModelUILogic.VoidDel>(EEventType.Event_ShowGetNewModelUI, nWingId, GetNewModelType.NewModel_Wing, ConfirmWingBtnOnClick);
        });
#endregion

    }

    /// <summary>
    /// Records the selected wing in WingData.SelectedWingId, which DelayCall later uses to scroll
    /// back to it.
    /// </summary>
    private void GotoShop()
    {
        if (m_currentWingTableItem == null)
        {
            return;
        }

        if (m_currentWingTableItem.m_wtm == null)
        {
            return;
        }

        int itemId = m_currentWingTableItem.m_wtm.ID + 1;
        CItem item = new CItem();
        item.ItemId = itemId;
        item.ItemGuid = -1;
        Vector3 ItemGetWayPos = UIRoot.list[0].transform.InverseTransformPoint(m_getWayBtn.transform.position);
        m_wingData.SelectedWingId = m_currentWingTableItem.m_wtm.ID;
        item.ItemShowGetPath = true;
    }

    public void GetWayBtnOnClick()
    {
    }

    public void RenewalBtnOnClick()
    {
        GotoShop();
    }

    //breakbtn reddot
    //控制红点显示(不论是否可提升，如果饰品刷新)刷新点防止提升后没刷新
    private void ShowWingRedPoint(bool isShow)
    {
        //满级就不能闪
        if (isShow && m_wingData.IsAllFullLevel())
        {
            return;
        }
        m_tabKPJRedPoint.SetActive(isShow);
        if (m_tabsControl != null)
        {
            bool bPetSoulRedPoint = GameManager.gameManager.PlayerDataPool.m_PetSoulStoneData.CanShowRedPoint(4);
            m_tabsControl.SetRedPointState(0, isShow | bPetSoulRedPoint);
        }

        if (m_smallgLevel >= eWingSmallLevel.FIFTH)
        {
            m_breakRedPoint.SetActive(m_wingData.CheckWingBreakBtnHint());
        }
        else
        {
            m_promoteRedPoint.SetActive(m_wingData.CheckWingBreakBtnHint());
            m_breakRedPoint.SetActive(false);
        }
    }

    public void GotoShiZhuangBtnOnClick()
    {
        // Opens the fitting UI for the selected transmog; a selection must exist.
        Singleton<FittingManager>.Instance.ShowFittingUI(m_currentWingTableItem.m_wtm.ID);
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_EVENT.SOUND_PopUI_Open);
    }

    /// <summary>
    /// Turns the scroll view and every row's icon collider on or off together.
    /// </summary>
    private void SetScrollViewEnable(bool bEnable)
    {
        m_scrollView.enabled = bEnable;
        int nLen = m_lstWingTableItem.Count;
        for(int i = 0; i < nLen; ++i)
        {
            m_lstWingTableItem[i].m_itemCtrl.gameObject.GetComponent<Collider>().enabled = bEnable;
        }
    }

    //务必注意
    public void ConfirmWingBtnOnClick()
    {

        if (!IsInited)
        {
            return;
        }

        //自动解锁不需要下一个状态了
        if (m_bIsPropUnLock)
        {
            UIManager.CloseUI(EUIID.UI_WingPanel);
            return;
        }

        m_onShowWingIdList = GetWingList();
        m_isOnShowActivateWing = false;
        StartShowActivateWingPanel();


        if (m_currentTabIndex == TabType.LevelUpTab)
        {
            if (!m_isOnShowActivateWing)
            {
                int nWingId = GetWingIdByBigLevel((int)m_bigLevel);
                ShowKPJWing(true, nWingId);
                CheckRightArrowVisible(nWingId);
            }
        }
        else
        {
            if(!m_isOnShowActivateWing)
            {
                ShowFantacyWing(true);
            }
        }
    }

    //当前逻辑1-99转生1-5阶 100-9999 全服大等级1-n 
    //获取所有集合存放起来,小等级全服等级
    private List<int> GetWingList()
    {
        List<Tab_WingTransmog> lst = DataInstance<Tab_WingTransmog>.Instance.ListData;

        List<int> idList = new List<int>();
        for (int nD = 0; nD < lst.Count; ++nD)
        {
            if (lst[nD].WingLevel != -1)
            {
                if (m_wingData.GetWingUnit((lst[nD].ID)) != null)
                {
                    idList.Add(lst[nD].ID);
                }
            }
        }

        for (int j = 0; j < lst.Count; ++j)
        {
            if (lst[j].WingLevel != -1)
            {
                if (m_wingData.GetWingUnit((lst[j].ID)) == null)
                {
                    idList.Add(lst[j].ID);
                    break;
                }
            }
        }

        return idList;
    }

    public void LeftArrowBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_EVENT.SOUND_OnClick);
        // Stops at the first entry or on an empty list.
        if (m_currentWingIdIndex <= 0)
            return;

        if(m_onShowWingIdList.Count <= 0)
        {
            return;
        }

        m_currentWingIdIndex--;

        int nWingId = m_onShowWingIdList[m_currentWingIdIndex];

        ShowKPJWing(true, nWingId);

        CheckRightArrowVisible(nWingId);
    }

    /// <summary>
    /// An unowned entry can only be the look-ahead appended by GetWingList. For it, the right arrow
    /// is hidden, the unactivated sprite shows and the wing spirit is hidden. The left arrow shows
    /// whenever the index is not 0.
    /// </summary>
    private void CheckRightArrowVisible(int nWingId)
    {
        m_leftArrowBtn.SetActive(m_currentWingIdIndex != 0);

        if (m_wingData.GetWingUnit(nWingId) == null)
        {
            m_rightArrowBtn.SetActive(false);
            m_unActivatedSprite.SetActive(true);
            SetWingSpiritActive(false);
            return;
        }
        else
        {
            m_unActivatedSprite.SetActive(false);
            SetWingSpiritActive(true);
        }

        if (m_currentWingIdIndex == m_onShowWingIdList.Count - 1)
        {
            m_rightArrowBtn.SetActive(false);
            return;
        }

        m_rightArrowBtn.SetActive(true);
    }

    public void RightArrowBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_EVENT.SOUND_OnClick);
        // Stops on a negative index, an empty list or the last entry.
        if (m_currentWingIdIndex < 0)
            return;

        if (m_onShowWingIdList.Count <= 0)
        {
            return;
        }

        if (m_currentWingIdIndex >= m_onShowWingIdList.Count - 1)
            return;

        m_currentWingIdIndex++;

        int nWingId = m_onShowWingIdList[m_currentWingIdIndex];
        
        ShowKPJWing(true, nWingId);

        CheckRightArrowVisible(nWingId);
    }

    //tabwing 红点
    private void ShowFantacyWingTabWingRedPoint(bool bShow)
    {
        m_tabFanWingRedPoint.SetActive(bShow);
        if (m_tabsControl != null)
        {
         m_tabsControl.SetRedPointState(1, bShow);
        }

        if(m_currentTabIndex == TabType.FantasyWingTab)
        {
            if(m_currentWingTableItem != null)
            {
                UpdateFantasyWingShow(m_currentWingTableItem.m_wtm.ID);
            }
        }
    }

    /// <summary>
    /// Fills the description popup from the selected row and animates it in.
    /// </summary>
    public void ShowKPJDesctionBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_EVENT.SOUND_OnItemClick);
        var sb = new System.Text.StringBuilder();
        sb.Append("#{").Append(m_currentWingTableItem.m_wtm.KPJDesStrID).Append("}");
        

        m_kpjDescLabel.text = StrDictionary.GetClientDictionaryString(m_currentWingTableItem.m_wtm.KPJDesStrID);
        m_kpjTitleLabel.text = m_currentWingTableItem.m_wtm.Name;
        UIAnimationUtil.AddPopUIAnimation(2, m_kpjDesctionPanel, false, null, null);
    }

    public void KPJDesctionCloseBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_EVENT.SOUND_OnItemClick);
        //close KPJDescrptionPanel
        m_kpjDesctionPanel.SetActive(false);
    }

    private void OnCloseKPJDescPanelFinished()
    {
        m_kpjDesctionPanel.SetActive(false);
    }

    /// <summary>
    /// Every handler registered here is removed in OnDisable with the same event and signature, so
    /// a handler added here needs a matching removal there. The loaded preview model is shown
    /// again.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<eWingBigLevel, eWingSmallLevel, int>(EEventType.Event_UpdateWingPromoteProgress, UpdatePromoteProgress);
        CEventManager.Instance.RegisterEvent<eWingBigLevel, eWingSmallLevel, bool>(EEventType.Event_UpdateWingPromoteLevel, UpdateLevel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_UpdateWingPromoteItemCost, UpdateCostItem);
        CEventManager.Instance.RegisterEvent<GameDefine_Globe.EPanelsCallType>(EEventType.Event_PanelsCall, SetPanelCallType);

        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateWingChange, UpdateFantasyWingShow);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateWingPanelBreakBtnState, UpdateBreakBtnState);

        CEventManager.Instance.RegisterEvent(EEventType.Event_WingPanelPlayBreakEffect, PlayerBreakEffect);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowActivateWingPanel, ShowActivateWingPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckUnLockWing, CheckUnLockWingOnWingLvlUp);

        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_EnQueueActivateWing, EnqueueActivateWing);

        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowRedPointOnWingBtn, ShowWingRedPoint);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_ShowRedPointOnFantacyWingTabBtn, ShowFantacyWingTabWingRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeShader, ChangeShader);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchPanelActiveById);
        if (m_nowWingShow != null)
        {
            m_nowWingShow.ShowFakeObj();
        }

    }

    /// <summary>
    /// Selection is cleared only after a close-button close, so a close triggered by a prop unlock
    /// keeps WingData.SelectedWingId. Star, activation, redraw and every recorded wing effect group
    /// are removed.
    /// </summary>
    public override void OnDisable() 
    {
        CEventManager.Instance.UnRegisterEvent<eWingBigLevel, eWingSmallLevel, int>(EEventType.Event_UpdateWingPromoteProgress, UpdatePromoteProgress);
        CEventManager.Instance.UnRegisterEvent<eWingBigLevel, eWingSmallLevel, bool>(EEventType.Event_UpdateWingPromoteLevel, UpdateLevel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_UpdateWingPromoteItemCost, UpdateCostItem);
        CEventManager.Instance.UnRegisterEvent<GameDefine_Globe.EPanelsCallType>(EEventType.Event_PanelsCall, SetPanelCallType);

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateWingChange, UpdateFantasyWingShow);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateWingPanelBreakBtnState, UpdateBreakBtnState);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_WingPanelPlayBreakEffect, PlayerBreakEffect);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowActivateWingPanel, ShowActivateWingPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckUnLockWing, CheckUnLockWingOnWingLvlUp);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_EnQueueActivateWing, EnqueueActivateWing);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowRedPointOnWingBtn, ShowWingRedPoint);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_ShowRedPointOnFantacyWingTabBtn, ShowFantacyWingTabWingRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeShader, ChangeShader);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchPanelActiveById);
           
        if(m_isCloseByCloseBtn)
        { 
            m_wingData.SelectedWingId = -1;
        }

        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_STAR);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_ACTIVATE);
        EffectManager.Instance.RemoveByGroupName(EFFECT_NAME_REDRAW);
        if (lstWingEffect.Count > 0)
        {
            for (int i = 0; i < lstWingEffect.Count; ++i)
            {
                EffectManager.Instance.RemoveByGroupName(lstWingEffect[i]);
            }
        }


        curSelectWing = null;
    }

    /// <summary>
    /// Runs the refresh when CurServerTime exceeds lastSecond + 1 and then sets lastSecond to the
    /// current time plus 1. Example: at 100 the refresh runs and lastSecond becomes 101, so the
    /// next refresh waits until the time exceeds 102.
    /// </summary>
    long lastSecond = 0;
    public override void Update()
    {
        UpdateAnimation();
        if(ServerTimeHelper.CurServerTime > lastSecond + 1)
        {
            Update1s();
            lastSecond = ServerTimeHelper.CurServerTime + 1;
        }
    }

    void Update1s()
    {
        UpdateWingExpireTime();
    }

    /// <summary>
    /// Destroys the preview model and releases the queue and effect list.
    /// </summary>
    public override void OnDestroy()
    {
        curSelectWing = null;

        if (m_nowWingShow != null)
        {
            m_nowWingShow.HideFakeObj(true);
        }

        m_showActivateQueue.Clear();
        m_showActivateQueue = null;

        lstWingEffect.Clear();
        lstWingEffect = null;
    }


    /// <summary>
    /// The wing's Animation is looked up once and kept through the ref parameter. After that, the
    /// idle clip is restarted whenever it is not playing.
    /// </summary>
    private void PlayWingAnim(FakeObject vFakeObj, ref Animation vWingAnimation, string sActionName)
    {
        if (vFakeObj != null && vFakeObj.ObjAnim != null)
        {
            if (vWingAnimation == null)
            {
                Transform wingObj = vFakeObj.ObjAnim.transform.Find(WingPath);
                if (wingObj != null)
                {
                    vWingAnimation = wingObj.GetComponentInChildren<Animation>();
                }
            }
            //翅膀状态
            if (vWingAnimation != null && !vWingAnimation.isPlaying)
            {
                vWingAnimation.Play(WingIdleClipName);
            }
        }
    }

    private void UpdateAnimation()
    {
        PlayWingAnim(m_nowWingShow, ref m_wingAnimation, WingIdleClipName);
    }

    /// <summary>
    /// Handler for Event_ChangeShader; hides the preview texture of whichever tab panel is active.
    /// </summary>
    private void ChangeShader()
    {
        if(m_fantasyWingTabPanel.gameObject.activeSelf)
        {
            m_TexFakeObj.gameObject.SetActive(false);
        }
        if(m_promoteTabPanel.gameObject.activeSelf)
        {
            m_nowTexFakeObj.gameObject.SetActive(false);
        }
    }

    #region 翅膀魂石

    /// <summary>
    /// Rebuilds one pooled button per wing-soul stone row, starting from a reset scroll position.
    /// </summary>
    void InitWingSpirit()
    {

        m_WSScrollView.ResetPosition();
        List<Tab_PetSoulStone> lstSoulStone = GetTbPetSoulStone();

        NGUITools.HideChildren(m_WSGrid, itemRoot01);

        for (int i = 0; i < lstSoulStone.Count; ++i)
        {
            GameObject obj = NGUITools.GetChild(m_WSGrid.gameObject, itemRoot01, m_WingSpiritBtn);
            CheckAndAddComp<WingSpiritBtn>(obj, true).InitWingSpiritItem(lstSoulStone[i]);
        }
    }

    /// <summary>
    /// Keeps only soul stone rows of the wing soul type, in table order.
    /// </summary>
    private List<Tab_PetSoulStone> GetTbPetSoulStone()
    {
        List<Tab_PetSoulStone> lstBack = new List<Tab_PetSoulStone>();
        List<Tab_PetSoulStone> lst = DataInstance<Tab_PetSoulStone>.Instance.ListData;
        for (int i = 0; i < lst.Count; ++i)
        {
            if (lst[i].Type == (int)EPetSoulType.WingSoul)
            {
                lstBack.Add(lst[i]);
            }
        }
        return lstBack;
    }

    /// <summary>
    /// Skips SetActive when the state already matches.
    /// </summary>
    private void SetWingSpiritActive(bool state)
    {
        if (m_WingSpirit.activeSelf == state)
        {
            return;
        }

        m_WingSpirit.SetActive(state);
    }
    #endregion
}
