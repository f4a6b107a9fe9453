/*
 * Runs a two-tab upgrade screen over a 3D model of five stacked rings, each with five ring points
 * plus two outer points, which the SoulPowerManager's move controller renders into a texture.
 * Awake starts the model load, then LoadFinish binds every widget by its index in the AttrList and
 * picks a starting point. After that, ShowPanel is the common refresh path; events, tab and point
 * buttons, and the end of each camera or ring move all reach it. The selection is held as a floor
 * index, a point index and a base id equal to (floor+1)*10+(point+1), and these three must stay in
 * step because the base id keys the table lookups (base id, or base id*1000 plus a level or jie).
 * Drags move the camera or the selected ring and snap to the nearest floor or point on release,
 * while the level-up, jie-up and unlock buttons send requests and set flags so the next refresh
 * plays highlight effects.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;
using Games;
using StoryDialogueDefine;
using Games.GlobeDefine;
using Games.LogicObj;

public class SoulPowerPanel : ComponentBase
{
    private UITexture m_FakeObjTex;
    private Games.FakeObject.FakeObject m_FakeObj;

    UICommonTitle m_CommonTitle;
    AttributeList m_AttrList;

    /// <summary>
    /// Axis of the current drag: true moves the camera vertically between floors, false rotates the
    /// selected ring. OnDrag rechooses it unless a controller move is running.
    /// </summary>
    private bool m_IsY = true;
    /// <summary>
    /// Set between OnMoveStart and OnMoveEnd while the move controller animates a snap. During that
    /// time a new press is ignored and OnDrag keeps the last axis.
    /// </summary>
    bool IsClicked = false;
    /// <summary>
    /// OnDrag does nothing unless this is set. OnPress sets it from the press state, and OnMoveEnd
    /// also forces it to true.
    /// </summary>
    bool Pressed = false;
    /// <summary>
    /// Set by any drag while pressed, so that the release in OnPress knows it must snap. It is
    /// reset once the snap is requested.
    /// </summary>
    bool IsDrag = false;

    //点击偏移量
    public Vector3 m_TipsOffset = new Vector3(34, 22);
    /// <summary>
    /// While still true when the model finishes loading, InitInspector picks the start point and
    /// tab itself. SetPanel clears it so that a point and tab supplied through the event are kept
    /// instead.
    /// </summary>
    bool m_IsInit = true;
    /// <summary>
    /// Camera local Y for each of the five floors, indexed by floor. FindTarget snaps the camera to
    /// the nearest one.
    /// </summary>
    private float[] m_Floors;
    /// <summary>
    /// Floor index, 0 to 4, used as the tens digit minus one of the base id.
    /// </summary>
    private int m_SelectFloor;
    /// <summary>
    /// Per floor, the ring point (0 to 4) the ring was last snapped to. A floor is added on its
    /// first visit. The outer points 5 and 6 are never stored here, which lets SelectCenter return
    /// to the ring point.
    /// </summary>
    private Dictionary<int, int> m_FloorCurPorint;
    /// <summary>
    /// Ring Y rotation in degrees for each of the five ring points, 72 degrees apart. FindPoint
    /// snaps to the nearest, treating 360 as point 0.
    /// </summary>
    private float[] m_Points;
    /// <summary>
    /// 0 to 4 are ring points; 5 and 6 are the outer points chosen by SelectLeftPoint and
    /// SelectRightPoint.
    /// </summary>
    private int m_SelectPoint;
    /// <summary>
    /// Equals (floor+1)*10+(point+1). For example, floor 2 and point 3 give 34, and floor 1 with
    /// outer point 6 gives 27.
    /// </summary>
    private int m_SelectBaseId;
    /// <summary>
    /// Base id for which m_SelectJies was last built. InitInspector sets it to 0, so the first
    /// jie-up display always builds the list.
    /// </summary>
    private int m_SaveJieUpTabType;
    private List<int> m_SelectJies;//精魄界阶的属性不固定，需要从记录的数据中取对应的属性用

    //升级
    private UISprite m_LvlUpMoneyIcon;
    private UILabel m_LvlUpCostLbl;
    private GameObject m_LvlUpPanel;
    private UILabel m_LvlUpName;
    private UILabel m_LvlUpNameDesc;
    private UILabel m_LvlUpLevel;
    private UILabel m_LvlUpLevelDesc;
    private List<UILabel> m_LvlUpAttrNames;
    private List<UILabel> m_LvlUpAttrValues;
    private List<UILabel> m_LvlUpNextAttrValues;
    private List<GameObject> m_LvlUpAttrObjs;
    private GameObject m_UnLockObj;
    private GameObject m_MaxLevelObj;
    private GameObject m_LvlUpInfo;
    private UILabel m_LvlUpLimitLbl;
    private UILabel m_NextLevel;

    //升阶
    private GameObject m_JieUpPanel;
    private List<GameObject> m_JieUpAttrObjs;
    private UILabel m_JieUpName;
    private UILabel m_JieUpNameDesc;
    private UILabel m_JieUpJie;
    private UILabel m_JieUpJieDesc;
    private List<UILabel> m_JieUpAttrNames;
    private List<UILabel> m_JieUpAttrValues;
    private List<UILabel> m_JieUpNextAttrValues;
    private GameObject m_JieUpInfo;
    private GameObject m_MaxJie;
    private List<TweenPosition> m_JieUpTweenPoss;
    private UILabel m_NextJie;
    private TweenPosition m_NextJieTweenPos;

    private UIItemCtrl m_UnLockItem;
    private UIItemCtrl m_JieUpItem;
    /// <summary>
    /// Computed once in InitInspector from Utils and passed to every ChangeItem call on the two
    /// item widgets.
    /// </summary>
    private int m_Bitnum;
    /// <summary>
    /// Chooses which tab ShowPanel rebuilds. It is set by the tab show methods and by SetPanel.
    /// </summary>
    private bool m_IsLevelUpPanel;
    private UIButton m_UnLockBtn;
    private UIButton m_LevelUpBtn;
    private UIButton m_JieUpBtn;
    private GameObject m_DecomposeBtnRedPoint;
    private GameObject m_UnLockBtnRedPoint;
    private GameObject m_LevelUpBtnRedPoint;
    private GameObject m_JieUpBtnRedPoint;
    private GameObject m_JieUpRedPoint;
    private GameObject m_LvlUpRedPoint;//这两个是选项卡的按钮
    /// <summary>
    /// Played forward when a controller move starts and in reverse when it ends.
    /// </summary>
    private TweenAlpha m_InfoTween;
    /// <summary>
    /// Label1 shows the current ring point, Label2 and Label3 its left and right ring neighbours,
    /// and Label6 and Label7 the two outer points. All are written by UpdateInfo.
    /// </summary>
    private UILabel m_Label1;
    private UILabel m_Label2;
    private UILabel m_Label3;
    private UILabel m_Label6;
    private UILabel m_Label7;
    private UISprite m_GoldSpr;
    private UILabel m_GoldLabel;
    /// <summary>
    /// Must have at least seven children: one per slot in UpdateModelRedPoint, five for the ring
    /// and two for the outer points.
    /// </summary>
    private GameObject m_ModelRedPointRoot;
    private CombatShow m_CombatShow;
    private GameObject m_BgPanel;

    //界阶属性颜色
    private const string m_LockColor = "818181";
    private const string m_BaseAttrColor = "FBFFFF";
    private const string m_BaseAttrNextColor = "5FFFB9";
    /// <summary>
    /// The children are anchors for the highlight effect: child 0 for the header, then one per
    /// attribute row shown, in order.
    /// </summary>
    private Transform m_LevelUpPoint;
    private Transform m_JieUpPoint;
    private const string EFFECT_NAME_HENGXIAN = "WS_UI_shuxingtisheng_01";

    /// <summary>
    /// Set when a level-up request is sent, or an unlock is sent from the level tab. The next
    /// unlocked pass of SetLvlUpAttr plays the effects and clears it. OnEnable resets both flags.
    /// </summary>
    private bool m_LevelUpSuccess = false;
    private bool m_JieUpSuccess = false;

    /// <summary>
    /// Hides the "Panel" child until LoadFinish shows it, so the widgets are not visible before
    /// InitInspector has bound them. OnEnable is called directly here to register the event
    /// handlers.
    /// </summary>
    public override void Awake()
    {
        var bg = transform.Find("Panel");
        if (bg != null)
            m_BgPanel = bg.gameObject;
        if (m_BgPanel != null)
            m_BgPanel.SetActive(false);
        // Every widget field stays null until LoadFinish runs, so nothing that calls ShowPanel can
        // work before the model load reports completion.
        GameManager.gameManager.SoulPowerManager.LoadModel(LoadFinish);
        OnEnable();
    }

    /// <summary>
    /// Two events trigger a full refresh. The third only stores a target base id and tab through
    /// SetPanel. The success flags are reset so effects from an earlier request do not play on the
    /// first refresh.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateSoulPowerPanel, ShowPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SoulPowerDecomposeSuccess, ShowPanel);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_SetSoulPowerPanel, SetPanel);
        m_LevelUpSuccess = false;
        m_JieUpSuccess = false;
    }

    /// <summary>
    /// Each call must pass the same delegate used in OnEnable so the handler is actually removed.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateSoulPowerPanel, ShowPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SoulPowerDecomposeSuccess, ShowPanel);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_SetSoulPowerPanel, SetPanel);
    }

    /// <summary>
    /// Releases the widget references, asks the manager to destroy the model it loaded in Awake,
    /// and unregisters the events through OnDisable.
    /// </summary>
    public override void OnDestroy()
    {
        m_FakeObjTex = null;
        m_FakeObj = null;
        m_CommonTitle = null;
        m_AttrList = null;
        m_Floors = null;
        m_FloorCurPorint = null;
        m_Points = null;

        //升级
        m_LvlUpMoneyIcon = null;
        m_LvlUpCostLbl = null;
        m_LvlUpPanel = null;
        m_LvlUpRedPoint = null;

        //升界
        m_JieUpPanel = null;
        m_JieUpRedPoint = null;

        m_LvlUpName = null;
        m_LvlUpNameDesc = null;
        m_LvlUpLevel = null;
        m_LvlUpLevelDesc = null;
        m_LvlUpAttrNames = null;
        m_LvlUpAttrValues = null;
        m_LvlUpNextAttrValues = null;
        m_LvlUpAttrObjs = null;
        m_UnLockObj = null;
        m_MaxLevelObj = null;

        m_LvlUpInfo = null;
        m_LvlUpLimitLbl = null;
        m_NextLevel = null;

        m_JieUpName = null;
        m_JieUpNameDesc = null;
        m_JieUpJie = null;
        m_JieUpJieDesc = null;
        m_JieUpAttrNames = null;
        m_JieUpAttrValues = null;
        m_JieUpNextAttrValues = null;
        m_JieUpInfo = null;
        m_MaxJie = null;
        m_JieUpTweenPoss = null;
        m_NextJie = null;
        m_NextJieTweenPos = null;
        m_SelectJies = null;

        m_UnLockBtn = null;
        m_LevelUpBtn = null;
        m_JieUpBtn = null;

        m_DecomposeBtnRedPoint = null;
        m_UnLockBtnRedPoint = null;
        m_LevelUpBtnRedPoint = null;
        m_JieUpBtnRedPoint = null;

        m_UnLockItem = null;
        m_JieUpItem = null;
        m_InfoTween = null;
        m_Label1= null;
        m_Label2 = null;
        m_Label3 = null;
        m_Label6 = null;
        m_Label7 = null;
        m_GoldSpr = null;
        m_GoldLabel = null;
        m_ModelRedPointRoot = null;

        m_LevelUpPoint = null;
        m_JieUpPoint = null;
        GameManager.gameManager.SoulPowerManager.DestroyModel();
        OnDisable();
    }

    //加载完成后完成数据初始化
    private void LoadFinish()
    {
        if (m_BgPanel != null)
            m_BgPanel.SetActive(true);
        InitInspector();
    }

    /// <summary>
    /// Binds each widget by its fixed index in the AttrList lists, so these indices must match the
    /// order set on the prefab. It then chooses the first selection and positions the camera. The
    /// red-point dictionary is refreshed first because GetRedPointTypeById is read below.
    /// </summary>
    private void InitInspector()
    {
        GameManager.gameManager.PlayerDataPool.SoulPowerData.UpdataRedPointDic();
        m_Bitnum = Utils.GetBitNumOfItemShowTypeList(11300);
        m_Floors = new float[] { 10, 18, 26, 34, 42 };
        m_Points = new float[] { 0, 72, 144, 216, 288 };
        m_FloorCurPorint = new Dictionary<int, int>();
        m_AttrList = this.GetAttrList();
        m_CommonTitle = this.CheckAndAddComp<UICommonTitle>(m_AttrList.m_lstGameObj[0]);
        // Sets up the common title bar with four money types shown alongside.
        m_CommonTitle.Init(604, true, true, MONEYTYPE.MONEYTYPE_SoulPowerGold, MONEYTYPE.MONEYTYPE_SoulPowerWood,
            MONEYTYPE.MONEYTYPE_SoulPowerWater, MONEYTYPE.MONEYTYPE_SoulPowerFire);
        m_FakeObjTex = m_AttrList.m_lstTexture[0];
        m_LvlUpMoneyIcon = m_AttrList.m_lstSprite[0];
        m_LvlUpCostLbl = m_AttrList.m_lstLabel[0];
        m_LvlUpPanel = m_AttrList.m_lstGameObj[2];
        m_JieUpPanel = m_AttrList.m_lstGameObj[3];
        m_LvlUpRedPoint = m_AttrList.m_lstGameObj[4];
        m_JieUpRedPoint = m_AttrList.m_lstGameObj[5];

        m_LvlUpName = m_AttrList.m_lstLabel[1];
        m_LvlUpAttrValues = new List<UILabel>();
        // Label slices: 2 to 6 are current values, 7 to 11 next-level increments, and 12 to 16
        // attribute names. Each list holds five entries matching the five attribute rows in
        // m_LvlUpAttrObjs (GameObjects 6 to 10).
        for (int i = 2; i < 2 + 5; i++)
        {
            m_LvlUpAttrValues.Add(m_AttrList.m_lstLabel[i]);
        }
        m_LvlUpNextAttrValues = new List<UILabel>();
        for (int i = 7; i < 7 + 5; i++)
        {
            m_LvlUpNextAttrValues.Add(m_AttrList.m_lstLabel[i]);
        }
        m_LvlUpAttrNames = new List<UILabel>();
        for (int i = 12; i < 12 + 5; i++)
        {
            m_LvlUpAttrNames.Add(m_AttrList.m_lstLabel[i]);
        }
        m_LvlUpNameDesc = m_AttrList.m_lstLabel[17];
        m_LvlUpLevelDesc = m_AttrList.m_lstLabel[18];
        m_LvlUpLevel = m_AttrList.m_lstLabel[19];
        m_LvlUpAttrObjs = new List<GameObject>();
        for (int i = 6; i < 6 + 5; i++)
        {
            m_LvlUpAttrObjs.Add(m_AttrList.m_lstGameObj[i]);
        }
        m_UnLockObj = m_AttrList.m_lstGameObj[11];
        m_MaxLevelObj = m_AttrList.m_lstGameObj[12];

        // Jie-up rows: GameObjects 13 to 17 are the row roots, and labels 20 to 24 are names, 25
        // to 29 current values and 30 to 34 increments.
        m_JieUpAttrObjs = new List<GameObject>();
        for (int i = 13; i < 13 + 5; i++)
        {
            m_JieUpAttrObjs.Add(m_AttrList.m_lstGameObj[i]);
        }
        m_JieUpAttrNames = new List<UILabel>();
        for (int i = 20; i < 20 + 5; i++)
        {
            m_JieUpAttrNames.Add(m_AttrList.m_lstLabel[i]);
        }
        m_JieUpAttrValues = new List<UILabel>();
        for (int i = 25; i < 25 + 5; i++)
        {
            m_JieUpAttrValues.Add(m_AttrList.m_lstLabel[i]);
        }
        m_JieUpNextAttrValues = new List<UILabel>();
        for (int i = 30; i < 30 + 5; i++)
        {
            m_JieUpNextAttrValues.Add(m_AttrList.m_lstLabel[i]);
        }
        m_JieUpNameDesc = m_AttrList.m_lstLabel[35];
        m_JieUpName = m_AttrList.m_lstLabel[36];
        m_JieUpJieDesc = m_AttrList.m_lstLabel[37];
        m_JieUpJie = m_AttrList.m_lstLabel[38];

        m_Label1 = m_AttrList.m_lstLabel[39];
        m_Label2 = m_AttrList.m_lstLabel[40];
        m_Label3 = m_AttrList.m_lstLabel[41];
        m_Label6 = m_AttrList.m_lstLabel[42];
        m_Label7 = m_AttrList.m_lstLabel[43];
        m_GoldLabel = m_AttrList.m_lstLabel[44];

        m_LvlUpLimitLbl = m_AttrList.m_lstLabel[45];

        m_LvlUpInfo = m_AttrList.m_lstGameObj[19];
        m_JieUpInfo = m_AttrList.m_lstGameObj[20];

        m_NextLevel = m_AttrList.m_lstLabel[46];
        m_NextJie = m_AttrList.m_lstLabel[47];

        m_UnLockItem = this.CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[18]);
        m_JieUpItem = this.CheckAndAddComp<UIItemCtrl>(m_AttrList.m_lstGameObj[21]);

        m_DecomposeBtnRedPoint = m_AttrList.m_lstGameObj[22];
        m_UnLockBtnRedPoint = m_AttrList.m_lstGameObj[23];

        m_LevelUpBtnRedPoint = m_AttrList.m_lstGameObj[24];
        m_JieUpBtnRedPoint = m_AttrList.m_lstGameObj[25];

        m_InfoTween = m_AttrList.m_lstGameObj[26].GetComponent<TweenAlpha>();

        m_GoldSpr = m_AttrList.m_lstSprite[1];

        // Instantiates GameObject 28 as a new child of GameObject 27 and adds a CombatShow to that
        // copy, which ShowCombat then updates.
        GameObject go = NGUITools.AddChild(m_AttrList.m_lstGameObj[27], m_AttrList.m_lstGameObj[28]);
        m_CombatShow = this.CheckAndAddComp<CombatShow>(go);

        m_MaxJie = m_AttrList.m_lstGameObj[29];
        m_JieUpTweenPoss = new List<TweenPosition>();
        // These are GameObjects 30 to 34, a separate index space from labels 30 to 34 above. Each
        // holds the arrow tween for one jie-up row.
        for (int i = 30; i < 30 + 5; i++)
        {
            m_JieUpTweenPoss.Add(m_AttrList.m_lstGameObj[i].GetComponent<TweenPosition>());
        }
        m_NextJieTweenPos = m_AttrList.m_lstGameObj[35].GetComponent<TweenPosition>();

        m_ModelRedPointRoot = m_AttrList.m_lstGameObj[36];

        m_LevelUpPoint = m_AttrList.m_lstGameObj[37].transform;
        m_JieUpPoint = m_AttrList.m_lstGameObj[38].transform;

        // Buttons 3, 4 and 5 also get click handlers below. These fields are kept so
        // UpdateRedPoint can enable or disable them.
        m_UnLockBtn = m_AttrList.m_lstUIButton[5];
        m_LevelUpBtn = m_AttrList.m_lstUIButton[3];
        m_JieUpBtn = m_AttrList.m_lstUIButton[4];

        m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(ShowJieUpPanelBtnOnClick));
        m_AttrList.m_lstUIButton[1].onClick.Add(new EventDelegate(ShowLevelUpBtnOnClick));
        m_AttrList.m_lstUIButton[2].onClick.Add(new EventDelegate(DecomposeBtnOnClick));
        m_AttrList.m_lstUIButton[3].onClick.Add(new EventDelegate(LevelUpBtnOnClick));
        m_AttrList.m_lstUIButton[4].onClick.Add(new EventDelegate(JieUpBtnOnClick));
        m_AttrList.m_lstUIButton[5].onClick.Add(new EventDelegate(JiHuoBtnOnClick));
        m_AttrList.m_lstUIButton[6].onClick.Add(new EventDelegate(SelectLeftPoint));
        m_AttrList.m_lstUIButton[7].onClick.Add(new EventDelegate(SelectRightPoint));
        m_AttrList.m_lstUIButton[8].onClick.Add(new EventDelegate(AttrTipBtnOnClick));
        m_AttrList.m_lstUIButton[10].onClick.Add(new EventDelegate(SelectCenter));
        // Button 9 uses UIEventListener instead of onClick because GoldBtnOnClick needs the
        // clicked GameObject to place its tip.
        UIEventListener.Get(m_AttrList.m_lstUIButton[9].gameObject).onClick = GoldBtnOnClick;

        //拖动本身改变上下脉轮
        UIEventListener l = UIEventListener.Get(m_AttrList.m_lstGameObj[1]);
        l.onPress = this.OnPress;
        l.onDrag = this.OnDrag;

        // The left, right and centre point buttons get the same press and drag handlers, so a drag
        // that starts on them still moves the model.
        UIEventListener l1 = UIEventListener.Get(m_AttrList.m_lstUIButton[6].gameObject);
        l1.onPress = this.OnPress;
        l1.onDrag = this.OnDrag;

        UIEventListener l2 = UIEventListener.Get(m_AttrList.m_lstUIButton[7].gameObject);
        l2.onPress = this.OnPress;
        l2.onDrag = this.OnDrag;

        UIEventListener l3 = UIEventListener.Get(m_AttrList.m_lstUIButton[10].gameObject);
        l3.onPress = this.OnPress;
        l3.onDrag = this.OnDrag;

        // The move controller calls OnMoveStart and OnMoveEnd around each animated move it runs.
        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetDelegate(OnMoveStart, OnMoveEnd);

        // SettingTexture 0 or 1 gives an 1800 by 1800 target and 2 gives 1200 by 1200, both with a
        // 16-bit depth buffer. Any other value keeps whatever target texture the camera already
        // has.
        switch (PlayerPreferenceData.SettingTexture)
        {
            case 0:
            case 1:
                GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_Camera.targetTexture =
                    new RenderTexture(1800, 1800, 16);
                break;
            case 2:
                GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_Camera.targetTexture =
                    new RenderTexture(1200, 1200, 16);
                break;
            default:
                break;
        }
        m_FakeObjTex.mainTexture = GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_Camera.targetTexture;

        // On a normal open the first point comes from the data. The jie tab opens when that
        // point's red-point type is JieUp, otherwise the level tab.
        if (m_IsInit)
        {
            m_SelectBaseId = GameManager.gameManager.PlayerDataPool.SoulPowerData.GetFirstPoint();
            if (GameManager.gameManager.PlayerDataPool.SoulPowerData.GetRedPointTypeById(m_SelectBaseId) == SoulPowerRedPointType.JieUp)
            {
                m_IsLevelUpPanel = false;
            }
            else
            {
                m_IsLevelUpPanel = true;
            }
        }
        // Decodes the base id, for example 34 into floor 2 and point 3.
        m_SelectFloor = m_SelectBaseId / 10 - 1;
        m_SelectPoint = m_SelectBaseId % 10 - 1;
        m_SaveJieUpTabType = 0;
        int index = 0;
        // Outer points 5 and 6 are not ring positions, so the ring starts at point 0. For example,
        // base id 27 gives floor 1, point 6 and ring index 0. The dictionary is new here, so this
        // Add creates its only entry.
        if (m_SelectPoint > 4)
        {
            index = 0;
        }
        else
        {
            index = m_SelectPoint;
        }
        m_FloorCurPorint.Add(m_SelectFloor, index);
        
        // Places the camera at the floor's height and the ring at the chosen point's angle before
        // the first refresh.
        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetStartPosition(m_SelectFloor, m_Points[m_FloorCurPorint[m_SelectFloor]], m_Floors[m_SelectFloor]);

        m_GoldSpr.spriteName = Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_SoulPowerSoil);
        ShowPanel();
    }

    /// <summary>
    /// Only stores the target; the view changes on the next ShowPanel. Only InitInspector derives
    /// m_SelectFloor and m_SelectPoint from the stored base id.
    /// </summary>
    private void SetPanel(int nBaseId, bool bShowLevelUp)
    {
        m_SelectBaseId = nBaseId;
        m_IsLevelUpPanel = bShowLevelUp;
        m_IsInit = false;
    }

    private void ShowPanel()
    {
        // Read before the tab refresh, which itself calls UpdataRedPointDic and UpdateRedPoint.
        // The UpdateRedPoint(temp) below then sets the final button state from this earlier read.
        var temp = GameManager.gameManager.PlayerDataPool.SoulPowerData.
            GetRedPointTypeById(m_SelectBaseId);

        if (m_IsLevelUpPanel)
        {
            ShowLevelUpPanel();
        }
        else
        {
            ShowJieUpPanel();
        }
        
        UpdateRedPoint(temp);

        // Rebuilds the full panel in a fixed order: tab contents, buttons, model point states,
        // neighbour labels, model red points, combat value and money count, then the selection
        // effect.
        UpdetaSoulPointModelState();

        UpdateInfo();

        UpdateModelRedPoint();

        ShowCombat();

        m_GoldLabel.text = Utils.GetMoneyBigCount(MONEYTYPE.MONEYTYPE_SoulPowerSoil);

        // The effect follows m_SelectPoint, so it can mark an outer point 5 or 6, unlike
        // UpdateInfo, which follows the remembered ring point.
        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetSelectEffect(m_SelectFloor, m_SelectPoint);
    }

    /// <summary>
    /// Fills the five neighbour labels from the data units around the remembered ring point. A
    /// point with no data unit shows string 161000; otherwise string 30030012 is formatted with its
    /// Step and Level.
    /// </summary>
    private void UpdateInfo(bool bFloorChange = true)
    {
        //当前脉轮

        int floor = m_FloorCurPorint[m_SelectFloor];
        // Despite its name, floor holds the remembered ring point index of the selected floor.
        // Values above 4 fall back to 0. The lookup finds a key because m_SelectFloor is only set
        // in InitInspector and FindTarget, and both add its entry.
        if (floor > 4)
            floor = 0;
        // For example, floor index 1 and ring point 2 give id 23.
        var unitCur =
            GameManager.gameManager.PlayerDataPool.SoulPowerData.GetDataUnitById(
                (this.m_SelectFloor + 1) * 10 + floor + 1);
        if (unitCur == null)
            m_Label1.text = StrDictionary.GetClientDictionaryString(161000);
        else
            m_Label1.text = StrDictionary.GetClientDictionaryString(30030012, unitCur.Step, unitCur.Level);

        //左一脉轮
        if (floor == 0)
        {
            // The left neighbour of ring point 0 wraps to point 4, which is digit 5. For example,
            // floor index 1 gives id 25.
            var unitLeft1 =
            GameManager.gameManager.PlayerDataPool.SoulPowerData.GetDataUnitById(
                (m_SelectFloor + 1) * 10 + 5);
            if (unitLeft1 == null)
                m_Label2.text = StrDictionary.GetClientDictionaryString(161000);
            else
                m_Label2.text = StrDictionary.GetClientDictionaryString(30030012, unitLeft1.Step,
                    unitLeft1.Level);
        }
        else
        {
            // Otherwise the left neighbour is point floor-1, whose digit is floor. For example,
            // ring point 2 gives digit 2.
            var unitLeft1 =
            GameManager.gameManager.PlayerDataPool.SoulPowerData.GetDataUnitById(
                    (m_SelectFloor + 1) * 10 + (floor));
            if (unitLeft1 == null)
                m_Label2.text = StrDictionary.GetClientDictionaryString(161000);
            else
                m_Label2.text = StrDictionary.GetClientDictionaryString(30030012, unitLeft1.Step,
                    unitLeft1.Level);
        }

        //右一脉轮
        if (floor == 4)
        {
            // The right neighbour of ring point 4 wraps to point 0, which is digit 1.
            var unitRight1 =
            GameManager.gameManager.PlayerDataPool.SoulPowerData.GetDataUnitById(
                (m_SelectFloor + 1) * 10 + 1);
            if (unitRight1 == null)
                m_Label3.text = StrDictionary.GetClientDictionaryString(161000);
            else
                m_Label3.text = StrDictionary.GetClientDictionaryString(30030012, unitRight1.Step,
                    unitRight1.Level);
        }
        else
        {
            // Otherwise the right neighbour is point floor+1, which is digit floor+2.
            var unitRight1 =
            GameManager.gameManager.PlayerDataPool.SoulPowerData.GetDataUnitById(
                (m_SelectFloor + 1) * 10 + (floor + 2));
            if (unitRight1 == null)
                m_Label3.text = StrDictionary.GetClientDictionaryString(161000);
            else
                m_Label3.text = StrDictionary.GetClientDictionaryString(30030012, unitRight1.Step,
                    unitRight1.Level);
        }

        //外部一脉轮
        if (bFloorChange)
        {
            // The outer points are digits 6 and 7. They are refreshed only when bFloorChange is
            // set, and every call in this class leaves it at its default of true.
            var unitOutsideLeft1 =
                GameManager.gameManager.PlayerDataPool.SoulPowerData.GetDataUnitById(
                    (m_SelectFloor + 1) * 10 + 6);
            if (unitOutsideLeft1 == null)
                m_Label6.text = StrDictionary.GetClientDictionaryString(161000);
            else
                m_Label6.text = StrDictionary.GetClientDictionaryString(30030012, unitOutsideLeft1.Step,
                    unitOutsideLeft1.Level);

            var unitOutsideRight1 =
                GameManager.gameManager.PlayerDataPool.SoulPowerData.GetDataUnitById(
                    (m_SelectFloor + 1) * 10 + 7);
            if (unitOutsideRight1 == null)
                m_Label7.text = StrDictionary.GetClientDictionaryString(161000);
            else
                m_Label7.text = StrDictionary.GetClientDictionaryString(30030012, unitOutsideRight1.Step,
                    unitOutsideRight1.Level);
        }
        
    }

    /// <summary>
    /// Pushes state to the 3D model for each id in the red-point dictionary, snapshotting the keys
    /// first. The id is decoded into a floor and point, for example 26 into floor 1 and point 5,
    /// and the step is sent as -1 when no data unit exists.
    /// </summary>
    private void UpdetaSoulPointModelState()
    {
        var keys = new List<int>();
        keys.AddRange(GameManager.gameManager.PlayerDataPool.SoulPowerData.m_RedPointTypeDic.Keys);

        int attrStep = 0;
        for (int i = 0; i < keys.Count; ++i)
        {
            var tempTab =
                GameManager.gameManager.PlayerDataPool.SoulPowerData.GetDataUnitById(keys[i]);
            if (tempTab != null)
            {
                attrStep = tempTab.Step;
            }
            else
            {
                attrStep = -1;
            }
            GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetSoulPointState(
                keys[i] / 10 - 1, keys[i] % 10 - 1, (int)GameManager.gameManager.PlayerDataPool.SoulPowerData.m_RedPointTypeDic[keys[i]], attrStep);
        }
    }

    /// <summary>
    /// Each case sets all five red points and all three action buttons, enabling only the actions
    /// its type marks. Normal and Lock disable everything, All enables level-up and jie-up but not
    /// unlock, and any other value leaves the previous state as it was.
    /// </summary>
    private void UpdateRedPoint(SoulPowerRedPointType nType)
    {
        switch (nType)
        {
            case SoulPowerRedPointType.Normal:
            case SoulPowerRedPointType.Lock:
                m_UnLockBtnRedPoint.SetActive(false);
                m_LevelUpBtnRedPoint.SetActive(false);
                m_JieUpBtnRedPoint.SetActive(false);
                m_JieUpRedPoint.SetActive(false);
                m_LvlUpRedPoint.SetActive(false);

                m_UnLockBtn.isEnabled = false;
                m_LevelUpBtn.isEnabled = false;
                m_JieUpBtn.isEnabled = false;
                return;
            case SoulPowerRedPointType.LevelUp:
                m_UnLockBtnRedPoint.SetActive(false);
                m_LevelUpBtnRedPoint.SetActive(true);
                m_JieUpBtnRedPoint.SetActive(false);
                m_JieUpRedPoint.SetActive(false);
                m_LvlUpRedPoint.SetActive(true);

                m_UnLockBtn.isEnabled = false;
                m_LevelUpBtn.isEnabled = true;
                m_JieUpBtn.isEnabled = false;
                return;
            case SoulPowerRedPointType.JieUp:
                m_UnLockBtnRedPoint.SetActive(false);
                m_LevelUpBtnRedPoint.SetActive(false);
                m_JieUpBtnRedPoint.SetActive(true);
                m_JieUpRedPoint.SetActive(true);
                m_LvlUpRedPoint.SetActive(false);

                m_UnLockBtn.isEnabled = false;
                m_LevelUpBtn.isEnabled = false;
                m_JieUpBtn.isEnabled = true;
                return;
            case SoulPowerRedPointType.UnLock:
                m_UnLockBtnRedPoint.SetActive(true);
                m_LevelUpBtnRedPoint.SetActive(false);
                m_JieUpBtnRedPoint.SetActive(false);
                m_JieUpRedPoint.SetActive(false);
                m_LvlUpRedPoint.SetActive(false);

                m_UnLockBtn.isEnabled = true;
                m_LevelUpBtn.isEnabled = false;
                m_JieUpBtn.isEnabled = false;
                return;
            case SoulPowerRedPointType.All:
                m_UnLockBtnRedPoint.SetActive(false);
                m_LevelUpBtnRedPoint.SetActive(true);
                m_JieUpBtnRedPoint.SetActive(true);
                m_JieUpRedPoint.SetActive(true);
                m_LvlUpRedPoint.SetActive(true);

                m_UnLockBtn.isEnabled = false;
                m_LevelUpBtn.isEnabled = true;
                m_JieUpBtn.isEnabled = true;
                return;
            default:
                break;
        }
    }

    //刷新模型显示的红点
    private void UpdateModelRedPoint()
    {
        //如果解锁了，为脉轮设置红点
        int baseId = 0;
        // Same fallback as in UpdateInfo: the slots are laid out from the remembered ring point,
        // not from an outer selection.
        int floor = m_FloorCurPorint[m_SelectFloor];
        if (floor > 4)
            floor = 0;
        // Slots 0 to 4 follow the ring starting at the front point, using digit (floor+i)%5+1. For
        // example, with point 3 the slots map to digits 4, 5, 1, 2 and 3. Slots 5 and 6 map to
        // digits 6 and 7.
        for (int i = 0; i < 7; ++i)
        {
            if (i < 5)
            {
                baseId = (m_SelectFloor + 1) * 10 + ((floor + i) % 5 + 1);
            }
            else
            {
                baseId = (m_SelectFloor + 1) * 10 + (i + 1);
            }
            var temp = GameManager.gameManager.PlayerDataPool.SoulPowerData.GetRedPointTypeById(baseId);
            var go = m_ModelRedPointRoot.transform.GetChild(i).gameObject;
            // A model red point shows only when the type is UnLock.
            if (temp == SoulPowerRedPointType.UnLock)
            {
                //解锁红点播放动画
                if (!go.activeSelf)
                {
                    // The scale tween restarts only when the dot turns on, so repeated refreshes
                    // do not replay it. Disabling the tween, zeroing its factor and enabling it
                    // again restarts it from the start.
                    go.SetActive(true);
                    var tween = go.GetComponent<TweenScale>();
                    if (tween != null)
                    {
                        tween.enabled = false;
                        tween.tweenFactor = 0f;
                        tween.enabled = true;
                    }
                }
            }
            else
            {
                // Every other type hides the dot.
                if (go.activeSelf)
                    go.SetActive(false);
            }
        }
    }

    /// <summary>
    /// A new press during a controller move is ignored. Releasing after a drag snaps: a vertical
    /// drag moves the camera to the nearest floor height from FindTarget, and a horizontal drag
    /// rotates the selected ring to the angle from FindPoint. A plain tap without a drag does not
    /// snap.
    /// </summary>
    public void OnPress(GameObject go, bool bPress)
    {
        if (IsClicked && bPress)
        {
            return;
        }
        Pressed = bPress;

        if (!Pressed && IsDrag)
        {
            if (m_IsY)
            {
                GameManager.gameManager.SoulPowerManager.m_MoveCtrl.CameraMoveTo(FindTarget());
            }
            else
            {
                GameManager.gameManager.SoulPowerManager.m_MoveCtrl.FloorRotateTo(m_SelectFloor, FindPoint());
            }
            IsDrag = false;
        }
    }
    /// <summary>
    /// Each delta picks the axis by its larger component unless a controller move is running. For
    /// example, a delta of (3, -8) is vertical, so the camera Y moves by -8; otherwise the selected
    /// ring rotates by delta.x.
    /// </summary>
    public void OnDrag(GameObject go, Vector2 delta)
    {
        if (GameManager.gameManager.SoulPowerManager.m_MoveCtrl == null)
            return;
        if (!Pressed)
        {
            return;
        }
        if (!IsClicked)
        {
            if (Mathf.Abs(delta.y) > Mathf.Abs(delta.x))
            {
                m_IsY = true;
            }
            else
            {
                m_IsY = false;
            }
        }
        if (m_IsY)
        {
            GameManager.gameManager.SoulPowerManager.m_MoveCtrl.SetCameraPosY(delta.y);
        }
        else
        {
            GameManager.gameManager.SoulPowerManager.m_MoveCtrl.
            SetFloorRotateY(m_SelectFloor, delta.x);
        }
        IsDrag = true;
    }

    /// <summary>
    /// Fades the info widgets during the move and blocks new presses until OnMoveEnd.
    /// </summary>
    private void OnMoveStart()
    {
        m_InfoTween.PlayForward();
        IsClicked = true;
    }
    /// <summary>
    /// After a snap, the red points are recomputed and the panel rebuilt for the new selection.
    /// Pressed is left true, so drag events keep moving the model until the next release.
    /// </summary>
    private void OnMoveEnd()
    {
        m_InfoTween.PlayReverse();
        GameManager.gameManager.PlayerDataPool.SoulPowerData.UpdataRedPointDic();
        ShowPanel();
        IsClicked = false;
        Pressed = true;
    }

    //找目标，判断是内外哪个脉轮
    private float FindTarget()
    {
        // A distance of -1 marks that no floor has been checked yet, and the strict comparison
        // keeps the lower index on ties. For example, camera Y 21 gives distances of 3 to 18 and 5
        // to 26, so index 1 is chosen and 18 returned.
        float distance = -1;
        int index = 0;
        for (int i = 0; i < m_Floors.Length; ++i)
        {
            var temp = Mathf.Abs(m_Floors[i] - GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_Camera.transform.localPosition.y);
            if (distance < 0 || distance > temp)
            {
                index = i;
                distance = temp;
            }
        }
        m_SelectFloor = index;
        // The first visit to a floor starts at ring point 0. A later visit restores the point last
        // snapped to on that floor.
        if (!m_FloorCurPorint.ContainsKey(index))
        {
            m_FloorCurPorint.Add(index, 0);
            m_SelectPoint = 0;
        }
        else
        {
            m_SelectPoint = m_FloorCurPorint[index];
        }
        // Rebuilding the base id from the stored ring point drops any outer-point selection when
        // the floor changes.
        m_SelectBaseId = (m_SelectFloor + 1) * 10 + (m_SelectPoint + 1);
        return m_Floors[index];
    }

    /// <summary>
    /// Compares the ring's Y angle modulo 360 with each point angle. After the last point it also
    /// compares with 360, so angles near a full turn snap to point 0. For example, 340 is 52 from
    /// 288 but 20 from 360, so point 0 is chosen and 0 returned; 100 snaps to 72.
    /// </summary>
    private float FindPoint()
    {
        float distance = -1;
        int index = 0;
        for (int i = 0; i < m_Points.Length; ++i)
        {
            var temp = Mathf.Abs(m_Points[i] - GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_HunHuans[m_SelectFloor].transform.localRotation.eulerAngles.y % 360);
            if (distance < 0 || distance > temp)
            {
                index = i;
                distance = temp;
            }
            if (i + 1 == m_Points.Length)
            {
                temp = Mathf.Abs(360f - GameManager.gameManager.SoulPowerManager.m_MoveCtrl.m_HunHuans[m_SelectFloor].transform.localRotation.eulerAngles.y % 360);
                if (distance < 0 || distance > temp)
                {
                    index = 0;
                    distance = temp;
                }
            }
        }
        m_SelectPoint = index;
        // Remembered per floor so that FindTarget, SelectCenter and the neighbour labels use this
        // point later.
        m_FloorCurPorint[m_SelectFloor] = m_SelectPoint;
        m_SelectBaseId = (m_SelectFloor + 1) * 10 + (m_SelectPoint + 1);
        return m_Points[m_SelectPoint];
    }

    private void SetLabelColor(UILabel nLabel, string nColor)
    {
        nLabel.color = Utils.GetColorByString(nColor);
    }
    /// <summary>
    /// Shows the level-up cost as "held/cost" with the money icon from the table. A negative held
    /// amount is shown as 0. The held amount uses the first colour tag only when it is below the
    /// cost; for example, holding 80 against a cost of 100.
    /// </summary>
    private void SetLvlUpMoney(Tab_SoulPowerLevelUp mTab)
    {
        if (mTab == null)
            return;
        m_LvlUpMoneyIcon.spriteName = Utils.GetMoneyIcon((MONEYTYPE)mTab.MoneyType);
        long haveCount = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(mTab.MoneyType);

        if (haveCount < 0)
            haveCount = 0;
        if (haveCount < mTab.MoneyCost)
        {
            m_LvlUpCostLbl.text = string.Format("[FF5D6B]{0}[-]/{1}", haveCount, mTab.MoneyCost);
        }
        else
        {
            m_LvlUpCostLbl.text = string.Format("[FFFFFFFF]{0}[-]/{1}", haveCount, mTab.MoneyCost);
        }
    }

    /// <summary>
    /// bUnLock says whether a data unit exists for the selected point, and nLevel and nJie come
    /// from that unit (1 by default for a locked point). The level row id is base*1000+level, for
    /// example 23005 for base 23 at level 5. An absent base or level row logs an error and leaves
    /// the panel as it was.
    /// </summary>
    private void SetLvlUpAttr(bool bUnLock, int nLevel = 1, int nJie = 1)
    {
        Tab_SoulPowerBase mSPB = DataInstance<Tab_SoulPowerBase>.Instance.GetDataById(this.m_SelectBaseId);
        if (mSPB == null)
        {
            Debug.LogErrorFormat(" Tab_SoulPowerBase id = {0} is null", this.m_SelectBaseId);
            return;
        }
        var mLevelUpTab = DataInstance<Tab_SoulPowerLevelUp>.Instance.GetDataById(mSPB.Id * 1000 + nLevel);
        if (mLevelUpTab == null)
        {
            Debug.LogErrorFormat(" mLevelUpTab id = {0} is null", mSPB.Id * 1000 + nLevel);
            return;
        }

        m_LvlUpName.text = mSPB.Name;
        m_LvlUpLevel.text = nLevel.ToString();
        if (!bUnLock)
        {
            
            //颜色
            SetLabelColor(m_LvlUpName, m_LockColor);
            SetLabelColor(m_LvlUpNameDesc, m_LockColor);
            SetLabelColor(m_LvlUpLevel, m_LockColor);
            SetLabelColor(m_LvlUpLevelDesc, m_LockColor);
            
            //设置状态
            m_MaxLevelObj.SetActive(false);
            m_UnLockObj.SetActive(true);
            m_LvlUpInfo.SetActive(false);
            m_LvlUpLimitLbl.gameObject.SetActive(false);
            m_NextLevel.gameObject.SetActive(false);
            // In the locked view all next values are hidden. A slot index past the table's list is
            // hidden and the loop stops. Rows with a negative attribute id or a value of 0 or less
            // are hidden. Shown rows get a "+" prefix and the lock colour.
            for (int i = 0; i < m_LvlUpAttrNames.Count; ++i)
            {
                m_LvlUpNextAttrValues[i].gameObject.SetActive(false);
                if (i >= mLevelUpTab.AttrIdList.Count)
                {
                    m_LvlUpAttrObjs[i].SetActive(false);
                    break;
                }

                if (mLevelUpTab.AttrIdList[i] < 0 || mLevelUpTab.AttrValueList[i] <= 0)
                {
                    m_LvlUpAttrObjs[i].SetActive(false);
                    continue;
                }
                m_LvlUpAttrObjs[i].SetActive(true);
                m_LvlUpAttrNames[i].text = UITool.GetFormatAttrName(mLevelUpTab.AttrIdList[i], true) + "：";
                m_LvlUpAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(mLevelUpTab.AttrValueList[i], (EPropertyType)mLevelUpTab.AttrIdList[i]);
                SetLabelColor(m_LvlUpAttrNames[i], m_LockColor);
                SetLabelColor(m_LvlUpAttrValues[i], m_LockColor);
            }
            // The unlock item shows the held count against UnlockParam.
            int haveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mSPB.UnlockItemId);
            var item = new CItem();
            item.ItemId = mSPB.UnlockItemId;
            item.ItemCount = haveCount;
            m_UnLockItem.ChangeItem(item, m_Bitnum);
            m_UnLockItem.SetNeedCount(mSPB.UnlockParam);
            m_UnLockItem.SetBtnOnClickNoneBtn();
        }
        else
        {
            //解锁的情况下才会显示颜色

            Tab_SoulPowerLevelUp mNextLevelUpTab =
                DataInstance<Tab_SoulPowerLevelUp>.Instance.GetDataById(mSPB.Id * 1000 + nLevel + 1);
            bool bIsMaxLevel = false;
            if (mNextLevelUpTab == null)
            {
                bIsMaxLevel = true;
            }

            //设置状态
            if (bIsMaxLevel)
            {
                m_MaxLevelObj.SetActive(true);
                m_UnLockObj.SetActive(false);
                m_LvlUpInfo.SetActive(false);
                m_LvlUpLimitLbl.gameObject.SetActive(false);
                m_NextLevel.gameObject.SetActive(false);
            }
            else
            {
                m_MaxLevelObj.SetActive(false);
                m_UnLockObj.SetActive(false);
                m_LvlUpInfo.SetActive(true);
                m_NextLevel.gameObject.SetActive(true);
                var tempTween = m_NextLevel.transform.Find("Arrow").GetComponent<TweenPosition>();
                tempTween.enabled = false;
                tempTween.tweenFactor = 0f;
                tempTween.enabled = true;
                m_NextLevel.text = (nLevel + 1).ToString();
                SetLvlUpMoney(mLevelUpTab);
                // The limit label appears when the current jie is below the JieLevel of the
                // current level row, formatted with that JieLevel.
                if (nJie >= mLevelUpTab.JieLevel)
                {
                    m_LvlUpLimitLbl.gameObject.SetActive(false);
                }
                else
                {
                    m_LvlUpLimitLbl.gameObject.SetActive(true);
                    m_LvlUpLimitLbl.text = StrDictionary.GetClientDictionaryString(30030030, mLevelUpTab.JieLevel);
                }
            }

            //颜色
            SetLabelColor(m_LvlUpName, m_BaseAttrColor);
            SetLabelColor(m_LvlUpNameDesc, m_BaseAttrColor);
            SetLabelColor(m_LvlUpLevel, m_BaseAttrColor);
            SetLabelColor(m_LvlUpLevelDesc, m_BaseAttrColor);

            // Effect anchors are used in order: child 0 for the header, then one per shown
            // attribute row, never past childCount. The effect is created with name
            // EFFECT_NAME_HENGXIAN and 2000 as its last argument.
            int HenPointIndex = 0;
            if (m_LevelUpSuccess && HenPointIndex < m_LevelUpPoint.childCount)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01", 
                    m_LevelUpPoint.GetChild(HenPointIndex).gameObject, 0, EFFECT_NAME_HENGXIAN, 2000);
                ++HenPointIndex;
            }

            for (int i = 0; i < m_LvlUpAttrNames.Count; ++i)
            {
                if (bIsMaxLevel)
                {
                    m_LvlUpNextAttrValues[i].gameObject.SetActive(false);
                }
                else
                {
                    m_LvlUpNextAttrValues[i].gameObject.SetActive(true);
                    var tempTween = m_LvlUpNextAttrValues[i].transform.Find("Arrow").GetComponent<TweenPosition>();
                    tempTween.enabled = false;
                    tempTween.tweenFactor = 0f;
                    tempTween.enabled = true;
                }

                if (i >= mLevelUpTab.AttrIdList.Count)
                {
                    m_LvlUpAttrObjs[i].SetActive(false);
                    break;
                }

                if (bIsMaxLevel)
                {
                    if (mLevelUpTab.AttrIdList[i] < 0 || mLevelUpTab.AttrValueList[i] <= 0)
                    {
                        m_LvlUpAttrObjs[i].SetActive(false);
                        continue;
                    }
                }
                else
                {
                    // Below the maximum, a row shows if either the current or the next value is
                    // positive, so an attribute that starts at the next level still appears.
                    if (mLevelUpTab.AttrIdList[i] < 0 || (mLevelUpTab.AttrValueList[i] <= 0 && mNextLevelUpTab.AttrValueList[i] <= 0))
                    {
                        m_LvlUpAttrObjs[i].SetActive(false);
                        continue;
                    }
                }

                m_LvlUpAttrObjs[i].SetActive(true);
                m_LvlUpAttrNames[i].text = UITool.GetFormatAttrName(mLevelUpTab.AttrIdList[i], true) + "：";
                m_LvlUpAttrValues[i].text = UIManager.GetAttrValueTxt(mLevelUpTab.AttrValueList[i], (EPropertyType)mLevelUpTab.AttrIdList[i]); ;

                //颜色
                SetLabelColor(m_LvlUpAttrNames[i], m_BaseAttrColor);
                SetLabelColor(m_LvlUpAttrValues[i], m_BaseAttrColor);
                if (!bIsMaxLevel)
                {
                    // The increment is the next value minus the current one; for example, 120 to
                    // 150 shows "+30".
                    m_LvlUpNextAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(mNextLevelUpTab.AttrValueList[i] - mLevelUpTab.AttrValueList[i], (EPropertyType)mLevelUpTab.AttrIdList[i]);
                    SetLabelColor(m_LvlUpNextAttrValues[i], m_BaseAttrNextColor);
                }

                if (m_LevelUpSuccess && HenPointIndex < m_LevelUpPoint.childCount)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01",
                        m_LevelUpPoint.GetChild(HenPointIndex).gameObject, 0, EFFECT_NAME_HENGXIAN, 2000);
                    ++HenPointIndex;
                }
            }
            // Cleared here so that the effects play once per request; later refreshes show the
            // rows without them.
            if (m_LevelUpSuccess)
            {
                m_LevelUpSuccess = false;
            }
        }
    }

    /// <summary>
    /// Builds the jie-up tab from the jie row base*1000+jie and from m_SelectJies, which gives for
    /// each row slot the jie at which it starts. An absent base or jie row logs an error and leaves
    /// the panel unchanged.
    /// </summary>
    private void SetJieUpPanel(bool bUnLock, int nJie = 1)
    {

        Tab_SoulPowerBase mSPB = DataInstance<Tab_SoulPowerBase>.Instance.GetDataById(this.m_SelectBaseId);
        if (mSPB == null)
        {
            Debug.LogErrorFormat("Tab_SoulPowerBase id = {0} is null", this.m_SelectBaseId);
            return;
        }
        var mJieUpTab = DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(mSPB.Id * 1000 + nJie);
        if (mJieUpTab == null)
        {
            Debug.LogErrorFormat("Tab_SoulPowerJieUp id = {0} is null", mSPB.Id * 1000 + nJie);
            return;
        }

        // Rebuilt only when the selected base id changes, from all jie rows whose id divided by
        // 1000 equals the base id.
        if (m_SelectBaseId != m_SaveJieUpTabType)
        {
            m_SaveJieUpTabType = m_SelectBaseId;
            m_SelectJies = new List<int>();
            var tempTabs = DataInstance<Tab_SoulPowerJieUp>.Instance.ListData;
            // Walks the rows in ListData order and appends a row's jie for slot j when that slot
            // is positive and j has reached the list length. For example, values [5,0,0], [6,4,0]
            // and [7,5,3] for jie 1 to 3 give [1,2,3].
            for (int i = 0; i < tempTabs.Count; ++i)
            {
                if (tempTabs[i].Id / 1000 == m_SaveJieUpTabType)
                {
                    for (int j = 0; j < tempTabs[i].AttrValueList.Count; ++j)
                    {
                        if (tempTabs[i].AttrValueList[j] > 0 && j >= m_SelectJies.Count)
                        {
                            m_SelectJies.Add(tempTabs[i].Id % 1000);
                        }
                    }
                }
            }
        }

        m_JieUpName.text = mSPB.Name;
        m_JieUpJie.text = nJie.ToString();
        if (!bUnLock)
        {
            m_MaxJie.SetActive(false);
            m_UnLockObj.SetActive(true);
            m_JieUpInfo.SetActive(false);
            m_NextJie.gameObject.SetActive(false);

            //颜色
            SetLabelColor(m_JieUpName, m_LockColor);
            SetLabelColor(m_JieUpNameDesc, m_LockColor);
            SetLabelColor(m_JieUpJie, m_LockColor);
            SetLabelColor(m_JieUpJieDesc, m_LockColor);


            //颜色+状态
            for (int i = 0; i < m_JieUpAttrObjs.Count; ++i)
            {
                // Rows past the m_SelectJies length are hidden along with their arrows. Each shown
                // row uses the jie row where it starts, shows string 30030017 formatted with that
                // jie, and uses the lock colour.
                if (i >= m_SelectJies.Count)
                {
                    m_JieUpAttrObjs[i].SetActive(false);
                    m_JieUpTweenPoss[i].gameObject.SetActive(false);
                }
                else
                {
                    m_JieUpAttrObjs[i].SetActive(true);
                    // If this row lookup returns null, the row keeps whatever text and colours it
                    // had before.
                    Tab_SoulPowerJieUp mSPJTab = DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(m_SaveJieUpTabType * 1000 + m_SelectJies[i]);
                    if (mSPJTab != null)
                    {
                        m_JieUpAttrNames[i].text = UITool.GetFormatAttrName(mSPJTab.AttrIdList[i], true) + "：";
                        m_JieUpAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(mSPJTab.AttrValueList[i], (EPropertyType)mSPJTab.AttrIdList[i]);
                        m_JieUpNextAttrValues[i].text = StrDictionary.GetClientDictionaryString(30030017, m_SelectJies[i]);
                        m_JieUpTweenPoss[i].gameObject.SetActive(false);
                        SetLabelColor(m_JieUpAttrNames[i], m_LockColor);
                        SetLabelColor(m_JieUpAttrValues[i], m_LockColor);
                        SetLabelColor(m_JieUpNextAttrValues[i], m_LockColor);
                        m_JieUpNextAttrValues[i].gameObject.SetActive(true);
                    }
                }
            }


            int haveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mSPB.UnlockItemId);
            var item = new CItem();
            item.ItemId = mSPB.UnlockItemId;
            item.ItemCount = haveCount;
            m_UnLockItem.ChangeItem(item, m_Bitnum);
            m_UnLockItem.SetNeedCount(mSPB.UnlockParam);
            m_UnLockItem.SetBtnOnClickNoneBtn();
        }
        else
        {
            // The row for jie+1; if it is absent, the current jie is the maximum and the cost item
            // and next label are hidden.
            Tab_SoulPowerJieUp mNextJieUpTab =
                DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(mSPB.Id * 1000 + nJie + 1);
            bool bIsMaxJie = false;
            if (mNextJieUpTab == null)
            {
                bIsMaxJie = true;
            }

            //状态
            if (bIsMaxJie)
            {
                m_JieUpInfo.SetActive(false);
                m_UnLockObj.SetActive(false);
                m_MaxJie.SetActive(true);
                m_NextJie.gameObject.SetActive(false);
            }
            else
            {
                m_JieUpInfo.SetActive(true);
                m_UnLockObj.SetActive(false);
                m_MaxJie.SetActive(false);
                m_NextJie.text = (nJie + 1).ToString();
                m_NextJie.gameObject.SetActive(true);
                // Disabling the arrow tween, zeroing its factor and enabling it again replays it
                // on each refresh.
                m_NextJieTweenPos.enabled = false;
                m_NextJieTweenPos.tweenFactor = 0f;
                m_NextJieTweenPos.enabled = true;
                // The jie-up item shows the held count against ItemCost from the current jie row.
                int haveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mJieUpTab.ItemId);
                var item = new CItem();
                item.ItemId = mJieUpTab.ItemId;
                item.ItemCount = haveCount;
                m_JieUpItem.ChangeItem(item, m_Bitnum);
                m_JieUpItem.SetNeedCount(mJieUpTab.ItemCost);
                m_JieUpItem.SetBtnOnClickNoneBtn();
            }


            //颜色
            SetLabelColor(m_JieUpName, m_BaseAttrColor);
            SetLabelColor(m_JieUpNameDesc, m_BaseAttrColor);
            SetLabelColor(m_JieUpJie, m_BaseAttrColor);
            SetLabelColor(m_JieUpJieDesc, m_BaseAttrColor);

            // Effects work as in SetLvlUpAttr, but only rows already reached by the current jie
            // consume an anchor.
            int HenPointIndex = 0;
            if (m_JieUpSuccess && HenPointIndex < m_JieUpPoint.childCount)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01",
                    m_JieUpPoint.GetChild(HenPointIndex).gameObject, 0, EFFECT_NAME_HENGXIAN, 2000);
                ++HenPointIndex;
            }

            for (int i = 0; i < m_JieUpAttrObjs.Count; ++i)
            {
                if (i >= m_SelectJies.Count)
                {
                    m_JieUpAttrObjs[i].SetActive(false);
                }
                else
                {
                    m_JieUpAttrObjs[i].SetActive(true);
                    if (bIsMaxJie)
                        m_LvlUpNextAttrValues[i].gameObject.SetActive(false);
                    else
                        m_LvlUpNextAttrValues[i].gameObject.SetActive(true);

                    // A row whose start jie is above the current jie shows that jie row's value in
                    // the lock colour, with string 30030013 formatted with the start jie. Its
                    // arrow is hidden.
                    if (nJie < m_SelectJies[i])
                    {
                        Tab_SoulPowerJieUp mSPJTab = DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(m_SaveJieUpTabType * 1000 + m_SelectJies[i]);
                        if (mSPJTab != null)
                        {
                            m_JieUpAttrNames[i].text = UITool.GetFormatAttrName(mSPJTab.AttrIdList[i], true) + "：";
                            m_JieUpAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(mSPJTab.AttrValueList[i], (EPropertyType)mSPJTab.AttrIdList[i]);
                            m_JieUpNextAttrValues[i].text = StrDictionary.GetClientDictionaryString(30030013, m_SelectJies[i]);
                            //颜色
                            SetLabelColor(m_JieUpAttrNames[i], m_LockColor);
                            SetLabelColor(m_JieUpAttrValues[i], m_LockColor);
                            SetLabelColor(m_JieUpNextAttrValues[i], m_LockColor);
                            m_JieUpTweenPoss[i].gameObject.SetActive(false);


                            if (!bIsMaxJie)
                                m_JieUpNextAttrValues[i].gameObject.SetActive(true);
                            else
                                m_JieUpNextAttrValues[i].gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        m_JieUpAttrNames[i].text = UITool.GetFormatAttrName(mJieUpTab.AttrIdList[i], true) + "：";
                        m_JieUpAttrValues[i].text = UIManager.GetAttrValueTxt(mJieUpTab.AttrValueList[i], (EPropertyType)mJieUpTab.AttrIdList[i]);

                        //颜色
                        SetLabelColor(m_JieUpAttrNames[i], m_BaseAttrColor);
                        SetLabelColor(m_JieUpAttrValues[i], m_BaseAttrColor);

                        if (!bIsMaxJie)
                        {
                            // A reached row shows its current value and, below the maximum, the
                            // increment to the next jie; for example, 40 to 55 shows "+15".
                            m_JieUpNextAttrValues[i].text = "+" + UIManager.GetAttrValueTxt(mNextJieUpTab.AttrValueList[i] - mJieUpTab.AttrValueList[i], (EPropertyType)mJieUpTab.AttrIdList[i]);
                            SetLabelColor(m_JieUpNextAttrValues[i], m_BaseAttrNextColor);
                            m_JieUpNextAttrValues[i].gameObject.SetActive(true);
                            m_JieUpTweenPoss[i].gameObject.SetActive(true);
                            m_JieUpTweenPoss[i].enabled = false;
                            m_JieUpTweenPoss[i].tweenFactor = 0f;
                            m_JieUpTweenPoss[i].enabled = true;
                        }
                        else
                        {
                            m_JieUpNextAttrValues[i].gameObject.SetActive(false);
                        }
                        if (m_JieUpSuccess && HenPointIndex < m_JieUpPoint.childCount)
                        {
                            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxingtisheng_01",
                                m_JieUpPoint.GetChild(HenPointIndex).gameObject, 0, EFFECT_NAME_HENGXIAN, 2000);
                            ++HenPointIndex;
                        }

                    }
                }
            }
            // Cleared so that the effects play once per jie-up or unlock request.
            if (m_JieUpSuccess)
            {
                m_JieUpSuccess = false;
            }
        }
    }

    private void ShowCombat()
    {
        m_CombatShow.SetCombat(GetCombatValue(), false);
    }

    /// <summary>
    /// Adds Ratio times value over the level row and the jie row of each data unit; attributes
    /// without a power row are skipped. The float sum is truncated once at the end; for example,
    /// 0.5*101 + 1.2*10 = 62.5 returns 62.
    /// </summary>
    private int GetCombatValue()
    {
        float combat = 0;
        var unitDatas = new List<SoulPowerDataUnit>();
        unitDatas.AddRange(GameManager.gameManager.PlayerDataPool.SoulPowerData.m_SMDSoulPowerData.
            PowerDataUnit);
        for (int i = 0; i < unitDatas.Count; ++i)
        {
            var mLevelTab = DataInstance<Tab_SoulPowerLevelUp>.Instance.GetDataById(unitDatas[i].Id * 1000 + unitDatas[i].Level);
            if (mLevelTab != null)
                for (int j = 0; j < mLevelTab.AttrIdList.Count; ++j)
                {
                    var mAttrTab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(mLevelTab.AttrIdList[j]);
                    if (mAttrTab != null)
                    {
                        combat += mAttrTab.Ratio * mLevelTab.AttrValueList[j];
                    }
                }
            var mJieTab = DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(unitDatas[i].Id * 1000 + unitDatas[i].Step);
            if (mJieTab != null)
                for (int j = 0; j < mJieTab.AttrIdList.Count; j++)
                {
                    var mAttrTab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(mJieTab.AttrIdList[j]);
                    if (mAttrTab != null)
                    {
                        combat += mAttrTab.Ratio * mJieTab.AttrValueList[j];
                    }
                }
        }
        return (int)combat;
    }

    //升级标签按钮回调
    private void ShowLevelUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ShowLevelUpPanel();
    }
    /// <summary>
    /// Makes the level tab current, refreshes the red-point dictionary before the lookups, and
    /// shows the locked view with level and jie defaulting to 1 when no data unit exists. The
    /// decompose red point is updated only on this tab.
    /// </summary>
    private void ShowLevelUpPanel()
    {
        m_IsLevelUpPanel = true;
        m_LvlUpPanel.SetActive(true);
        m_JieUpPanel.SetActive(false);

        GameManager.gameManager.PlayerDataPool.SoulPowerData.UpdataRedPointDic();
        var temp = this.m_SelectBaseId;
        var unitData = GameManager.gameManager.PlayerDataPool.SoulPowerData.GetDataUnitById(temp);
        if (unitData != null)
        {
            SetLvlUpAttr(true, unitData.Level, unitData.Step);
        }
        else
        {
            SetLvlUpAttr(false);
        }

        var mTemp = GameManager.gameManager.PlayerDataPool.SoulPowerData.GetRedPointTypeById(m_SelectBaseId);
        UpdateRedPoint(mTemp);
        m_DecomposeBtnRedPoint.SetActive(GameManager.gameManager.PlayerDataPool.SoulPowerData.CheckDecomposeRedPoint());
    }

    //升阶标签按钮回调
    private void ShowJieUpPanelBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        ShowJieUpPanel();
    }
    /// <summary>
    /// Same steps as ShowLevelUpPanel but for the jie tab, passing only the unit's Step; the
    /// decompose red point is not touched here.
    /// </summary>
    private void ShowJieUpPanel()
    {
        m_IsLevelUpPanel = false;
        m_LvlUpPanel.SetActive(false);
        m_JieUpPanel.SetActive(true);

        GameManager.gameManager.PlayerDataPool.SoulPowerData.UpdataRedPointDic();
        var temp = this.m_SelectBaseId;
        var unitData = GameManager.gameManager.PlayerDataPool.SoulPowerData.
            GetDataUnitById(temp);
        if (unitData != null)
        {
            SetJieUpPanel(true, unitData.Step);
        }
        else
        {
            SetJieUpPanel(false);
        }

        var mTemp = GameManager.gameManager.PlayerDataPool.SoulPowerData.
           GetRedPointTypeById(m_SelectBaseId);
        UpdateRedPoint(mTemp);
    }

    /// <summary>
    /// Selects outer point 5 on the current floor, for example base id 26 on floor index 1. It is
    /// not stored in m_FloorCurPorint, so the ring selection is kept for SelectCenter.
    /// </summary>
    private void SelectLeftPoint()
    {
        m_SelectPoint = 5;
        m_SelectBaseId = (m_SelectFloor + 1) * 10 + (m_SelectPoint + 1);
        GameManager.gameManager.PlayerDataPool.SoulPowerData.UpdataRedPointDic();
        ShowPanel();
    }
    /// <summary>
    /// Selects outer point 6, for example base id 27 on floor index 1.
    /// </summary>
    private void SelectRightPoint()
    {
        m_SelectPoint = 6;
        m_SelectBaseId = (m_SelectFloor + 1) * 10 + (m_SelectPoint + 1);
        GameManager.gameManager.PlayerDataPool.SoulPowerData.UpdataRedPointDic();
        ShowPanel();
    }
    /// <summary>
    /// Returns to the ring point remembered for the current floor. The lookup finds a key because
    /// both places that set m_SelectFloor add its entry.
    /// </summary>
    private void SelectCenter()
    {
        m_SelectPoint = m_FloorCurPorint[m_SelectFloor];
        m_SelectBaseId = (m_SelectFloor + 1) * 10 + (m_SelectPoint + 1);
        GameManager.gameManager.PlayerDataPool.SoulPowerData.UpdataRedPointDic();
        ShowPanel();
    }

    /// <summary>
    /// Requires a base row for the selected id, then sends request type 1 for that id and plays
    /// controller effect 1. The panel is not rebuilt here; the success flag waits for the next
    /// refresh to play the row effects.
    /// </summary>
    private void LevelUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (DataInstance<Tab_SoulPowerBase>.Instance.GetDataById(m_SelectBaseId) == null)
        {
            Debug.LogErrorFormat(" Tab_SoulPowerBase id = {0} is null", m_SelectBaseId);
            return;
        }

        CG_UpOrLockSoulPower mUpOrLock = new CG_UpOrLockSoulPower();
        mUpOrLock.Type = 1;
        mUpOrLock.TableId = m_SelectBaseId;
        NetworkSystem.Instance.SendMessage(mUpOrLock);

        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.ShowEffect(m_SelectFloor, m_SelectPoint, 1);
        m_LevelUpSuccess = true;
    }

    /// <summary>
    /// Opens another UI by id; the decompose red point is set in ShowLevelUpPanel.
    /// </summary>
    private void DecomposeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(608);
    }
    /// <summary>
    /// Same as LevelUpBtnOnClick but with request type 2, controller effect 2 and the jie-up
    /// success flag.
    /// </summary>
    private void JieUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (DataInstance<Tab_SoulPowerBase>.Instance.GetDataById(m_SelectBaseId) == null)
        {
            Debug.LogErrorFormat(" Tab_SoulPowerBase id = {0} is null", m_SelectBaseId);
            return;
        }

        CG_UpOrLockSoulPower mUpOrLock = new CG_UpOrLockSoulPower();
        mUpOrLock.Type = 2;
        mUpOrLock.TableId = m_SelectBaseId;
        NetworkSystem.Instance.SendMessage(mUpOrLock);

        GameManager.gameManager.SoulPowerManager.m_MoveCtrl.ShowEffect(m_SelectFloor, m_SelectPoint, 2);
        m_JieUpSuccess = true;
    }

    /// <summary>
    /// Sends the unlock request only when the held unlock item count reaches UnlockParam; otherwise
    /// only the sound plays. The success flag set depends on which tab is open, so the effects
    /// appear on that tab's next refresh.
    /// </summary>
    private void JiHuoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        var mTab = DataInstance<Tab_SoulPowerBase>.Instance.GetDataById(m_SelectBaseId);
        if (mTab == null)
        {
            Debug.LogErrorFormat(" Tab_SoulPowerBase id = {0} is null", m_SelectBaseId);
            return;
        }
        long haveCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(mTab.UnlockItemId);
        if (haveCount >= mTab.UnlockParam)
        {
            var tempMsg = new CG_UnlockingSoulPower();
            tempMsg.UnLockId = m_SelectBaseId;
            NetworkSystem.Instance.SendMessage(tempMsg);

            GameManager.gameManager.SoulPowerManager.m_MoveCtrl.ShowEffect(m_SelectFloor, m_SelectPoint, 0);
            if (m_IsLevelUpPanel)
                m_LevelUpSuccess = true;
            else
                m_JieUpSuccess = true;
        }
    }

    /// <summary>
    /// Sums the values of each attribute id over every data unit's level row and jie row into one
    /// dictionary, so the same attribute from several points adds up; for example, 10 and 25 give
    /// 35. With no data units, tip 30030011 is shown instead.
    /// </summary>
    private void AttrTipBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        Dictionary<int, int> tempDic = new Dictionary<int, int>();
        var unitData = new List<SoulPowerDataUnit>();
        unitData.AddRange(GameManager.gameManager.PlayerDataPool.SoulPowerData.m_SMDSoulPowerData.
            PowerDataUnit);
        if (unitData.Count <= 0)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(30030011));
            return;
        }
        for (int i = 0; i < unitData.Count; ++i)
        {
            var templevelUpTab = DataInstance<Tab_SoulPowerLevelUp>.Instance.
                GetDataById(unitData[i].Id * 1000 + unitData[i].Level);
            if (templevelUpTab != null)
            {
                for (int j = 0; j < templevelUpTab.AttrIdList.Count; ++j)
                {
                    if (!tempDic.ContainsKey(templevelUpTab.AttrIdList[j]))
                    {
                        tempDic.Add(templevelUpTab.AttrIdList[j], templevelUpTab.AttrValueList[j]);
                    }
                    else
                    {
                        tempDic[templevelUpTab.AttrIdList[j]] += templevelUpTab.AttrValueList[j];
                    }
                }
            }
            var tempJieUpTab = DataInstance<Tab_SoulPowerJieUp>.Instance.
                GetDataById(unitData[i].Id * 1000 + unitData[i].Step);
            if (tempJieUpTab != null)
            {
                for (int j = 0; j < tempJieUpTab.AttrIdList.Count; ++j)
                {
                    if (!tempDic.ContainsKey(tempJieUpTab.AttrIdList[j]))
                    {
                        tempDic.Add(tempJieUpTab.AttrIdList[j], tempJieUpTab.AttrValueList[j]);
                    }
                    else
                    {
                        tempDic[tempJieUpTab.AttrIdList[j]] += tempJieUpTab.AttrValueList[j];
                    }
                }
            }
        }

        // Keys and values are copied in the dictionary's enumeration order into parallel lists,
        // with values widened to long, as ShowAttrTips takes them.
        List<int> tempAttr = new List<int>();
        tempAttr.AddRange(tempDic.Keys);
        List<long> tempAttrValue = new List<long>();
        for (int i = 0; i < tempAttr.Count; ++i)
        {
            tempAttrValue.Add(tempDic[tempAttr[i]]);
        }

        string showDesc = StrDictionary.GetClientDictionaryString(2030153);
        TipsManager.Instance.ShowAttrTips(new Vector3(-335f, -130f, 0f), tempAttr, tempAttrValue, showDesc);
    }

    /// <summary>
    /// The sound plays before the null check. The tip shows a fixed item id, placed at the clicked
    /// object's position converted into the first UIRoot's local space and shifted by m_TipsOffset.
    /// </summary>
    private void GoldBtnOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        if (null == go)
        {
            return;
        }

        var item = new Games.Item.CItem();
        item.ItemId = 160030005;

        Vector3 dstPos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        dstPos += m_TipsOffset;
        TipsManager.Instance.ShowCommonItemTips(item, false, dstPos);
    }
}
