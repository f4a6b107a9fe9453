/*
 * Builds and runs the main game HUD. At wake it clones widget prefabs under eight screen-anchor
 * roots and records each instance in a per-anchor dictionary under a fixed integer key. It also
 * registers event-bus handlers that show, hide or move those instances. Hiding and restoring the
 * whole HUD uses the TweenPosition endpoints captured by SetAnchorPosition, two TweenAlpha
 * components on this object and the m_bIsClose flag, which makes hides and restores alternate.
 * Mode layouts (ladder, cross-server, offline competition) push the same keyed instances 1000
 * units off-screen and later return them to zero. Each frame, Update forwards panel alpha changes
 * to the effect settings and reacts to screen-orientation changes.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using Shark;
using Games.GlobeDefine;
using Games.Item;

/// <summary>
/// Component that owns the HUD. Awake stores it in m_Singleton so other code can reach it through
/// Instance. All widget lookups go through GetObjByAnchor with keys registered by the Init*
/// methods, so any new widget needs both a registration and matching Show/Close code.
/// </summary>
public class NewMianUIControlLogic : ComponentBase
{
    /// <summary>
    /// Anchor roots found by child name in InitAttr. Widgets are cloned under them.
    /// SetAnchorPosition reads their localPosition as the start point of the matching hide tween.
    /// </summary>
    private GameObject m_TopRoot;
    private GameObject m_TopRightRoot;
    private GameObject m_TopLeftRoot;
    private GameObject m_BottomRoot;
    private GameObject m_BottomLeftRoot;
    private GameObject m_BottomRightRoot;
    private GameObject m_CenterRoot;
    private GameObject m_LeftRoot;

    /// <summary>
    /// UIAnchor components on the roots. They are re-enabled at startup and after orientation
    /// changes so that the roots are positioned for the current screen before tween endpoints are
    /// read.
    /// </summary>
    private UIAnchor m_TopRootAnchor;
    private UIAnchor m_TopRightRootAnchor;
    private UIAnchor m_TopLeftRootAnchor;
    private UIAnchor m_BottomRootAnchor;
    private UIAnchor m_BottomLeftRootAnchor;
    private UIAnchor m_BottomRightRootAnchor;
    private UIAnchor m_CenterRootAnchor;
    private UIAnchor m_LeftRootAnchor;

    /// <summary>
    /// Prefab references taken from the serialized list in InitAttr. InitMainUI clones these
    /// prefabs, so the fields keep pointing at the prefabs and not at the live instances. The live
    /// instances are reached only through the dictionaries.
    /// </summary>
    private GameObject m_TopLeft_PhoneInfoUI;
    private GameObject m_TopLeft_PlayerInfoUI;
    private GameObject m_Top_TargetPlayerUI;
    private GameObject m_Top_ShoutMessageUI;
    private GameObject m_Top_SystemShoutMessageUI;
    private GameObject m_Top_TargetBossUI;
    private GameObject m_Top_Target_Ladder;
    private GameObject m_Top_Target_OfflineCompetion;
    private GameObject m_Top_Target_ChiJi;
    private GameObject m_TopRight_MinMapUI; 
    private GameObject m_Left_ChatRoomUI;
    private GameObject m_Left_MissionShortUI; 
    private GameObject m_Left_FreeVipTipUI;
    private GameObject m_Left_FindExpBall;
    private GameObject m_Left_XianShiMiaoSha2UI;
    private GameObject m_Center_CollectItemUI;
    private GameObject m_Center_CombatPowerUI;
    private GameObject m_Center_EventQueueUI; 
    private GameObject m_Center_MessageTipUI;
    private GameObject m_Center_PoseUI; 
    private GameObject m_Center_ProgressBarUI; 
    private GameObject m_Center_JuHuaZhuanZhuanZhuan;
    private GameObject m_Center_NpcPaoPao;
    private GameObject m_Center_MarryUI;
    /// <summary>
    /// This public field is overwritten from list slot 48 in InitAttr, so a value assigned from
    /// outside before Awake does not survive.
    /// </summary>
    public GameObject m_Center_KuaFuActivity;
    private GameObject m_Center_PassiveSkillUI;
    private GameObject m_BottomLeft_JoyStickUI; 
    private GameObject m_BottomLeft_Ride; 
    private GameObject m_BottomLeft_FlyTakeOff; 
    private GameObject m_BottomLeft_BottomLeftRoot; 
    private GameObject m_BottomLeft_PhoneInfoUI;
    private GameObject m_Bottom_PropertyChangeUI; 
    private GameObject m_Bottom_ChatUI; 
    private GameObject m_Bottom_PlayerExpUI; 
    private GameObject m_Bottom_SystemNoticeUI; 
    private GameObject m_Bottom_ItemFlyUI; 
    private GameObject m_Bottom_AutoFindWayUI;
    private GameObject m_Bottom_MissionDesc;
    private GameObject m_bottom_AutoCombat;
    private GameObject m_Bottom_PreActivityUI;
    private GameObject m_BottomRight_FlyUI;
    private GameObject m_BottomRight_SkillUI;  
    private GameObject m_BottomRight_Notice;


    /// <summary>
    /// Hide tweens for the anchor groups, taken from list slots 37–43. Playing forward moves a
    /// group from its resting position to the scaled position set in SetAnchorPosition. Playing in
    /// reverse brings it back.
    /// </summary>
    private TweenPosition m_TopTweenPosition;
    private TweenPosition m_TopRightTweenPosition;
    private TweenPosition m_TopLeftTweenPosition;
    private TweenPosition m_BottomTweenPosition;
    private TweenPosition m_BottomLeftTweenPosition;
    private TweenPosition m_BottomRightTweenPosition;
    private TweenPosition m_LeftTweenPostion;

    /// <summary>
    /// Parking spot far outside any normal screen. Close handlers move widgets here as well as
    /// deactivating them. CloseTargetBossBoard compares against this value to detect a board that
    /// is already closed.
    /// </summary>
    private Vector3 m_ClosePos = new Vector3(5000f, 5000f, 0f);
    /// <summary>
    /// Last panel alpha pushed to the effect settings. Because it starts at 1, nothing is pushed
    /// until the alpha first moves away from 1. DelayResetAnchor also reads it and ignores
    /// orientation changes while the HUD is fully faded (0).
    /// </summary>
    private float m_fCacheAlpha = 1f;
    private bool bFirst = true;
    /// <summary>
    /// Set false when a hide or restore starts. OnTweenEnd sets it true again when the top group's
    /// tween finishes. It is public so other code can tell whether the HUD animation is still
    /// running.
    /// </summary>
    public bool m_bIsTweenEnd = true;
    private bool bFirst_Anchor = true;

    /// <summary>
    /// Off-screen offsets. m_TopOut (0,1000,0) parks the ladder, offline-competition and
    /// cross-server panels while they are inactive. The layout switches write the same offsets as
    /// literal vectors.
    /// </summary>
    private Vector3 m_LeftOut = new Vector3(-1000, 0, 0);
    private Vector3 m_TopOut = new Vector3(0, 1000, 0);
    private Vector3 m_RightOut = new Vector3(0, 1000, 0);
    private Vector3 m_BottomOut = new Vector3(0, -1000, 0);

    //是否展示
    private bool m_bIsShow = true;

    //每个UIAchro有多少节点统一在这个字典上确认
    private Dictionary<int, GameObject> m_TopDict;     //top左方向的对象
    /// <summary>
    /// Per-anchor registries that map a key to a live instance; the top dictionary above follows
    /// the same scheme. The Init* methods fill them and GetObjByAnchor reads them. Dictionary.Add
    /// throws on a repeated key, so each key can be registered only once per component instance.
    /// </summary>
    private Dictionary<int, GameObject> m_TopRightDict;   //top右方向的对象
    private Dictionary<int, GameObject> m_TopLeftDict;   //top左方向的对象
    private Dictionary<int, GameObject> m_BottomDict;   //bottom上方的对象
    private Dictionary<int, GameObject> m_BottomLeftDict; //bottomleft 左方
    private Dictionary<int, GameObject> m_BottomRightDict;    //bottom右方的对象
    private Dictionary<int, GameObject> m_CenterDict;    //Center中间的对象
    private Dictionary<int, GameObject> m_LeftDict;     //最左侧的对象

    /// <summary>
    /// Tweens on the four sub-panels of the cross-server widget, found by path in InitCenter.
    /// SetAnchorPosition gives them fixed endpoints. The hide and restore paths play them only
    /// while that widget is active.
    /// </summary>
    private TweenPosition m_KuaFuActivityLeftTween;
    private TweenPosition m_KuaFuActivityTopRightTween;
    private TweenPosition m_KuaFuActivityBottomTween;
    private TweenPosition m_KuaFuActivityBottomRightTween;

    /// <summary>
    /// Restore duration in seconds used by the parameterless ResetSpecialForMainUI.
    /// </summary>
    private const float m_ShowDuration = 0.4f;
    /// <summary>
    /// Used three ways: as the hide-tween duration in seconds, as the alpha step per frame in the
    /// fade coroutines (10 steps from 1 to 0), and as the wait in seconds before the minimap event
    /// in WarmPvpScene.
    /// </summary>
    private const float m_CloseDuration = 0.1f;

    //喜爱获得的奖励数据
    private int[] m_ShouHuIds = new int[] { 110010043, 110010053, 110010063, 110010073 };
    private ChatWindow m_ChatWindow;

    private UIPanel m_Panel; //mainUI的UIPanel，为了全局控制

    /// <summary>
    /// Last orientation that was handled. DelayResetAnchor and ResetAnchor both compare against it
    /// and update it, so a change is handled by whichever of them sees it first.
    /// </summary>
    private ScreenOrientation lastOrientation;
    /// <summary>
    /// Live progress-bar instance. It is kept in a field because DisposeProgressBarIsShow moves it
    /// between the centre root and the UI root.
    /// </summary>
    GameObject m_progressBarGo = null;

    /// <summary>
    /// Set in Awake to the newest instance. The Instance setter lets other code replace or clear
    /// it.
    /// </summary>
    private static NewMianUIControlLogic m_Singleton;
    public static bool bReset;

    /// <summary>
    /// Returns the stored instance, or null when none has been set.
    /// </summary>
    public static  NewMianUIControlLogic Instance
    {
        get
        {
            if (m_Singleton != null)
            {
                return m_Singleton;
            }
            return null;
        }

        set {
            m_Singleton = value;
        }
    }

    /// <summary>
    /// True while the cross-server layout is shown. While it is true, ResetSpecialForMainUI does
    /// not bring back the boss-attention, event-queue, mission, passive-skill and NPC-bubble
    /// widgets.
    /// </summary>
    private bool m_IsShowKuaFuUI = false;

    /// <summary>
    /// The order of setup matters. InitAttr must fill the prefab and anchor fields before
    /// InitMainUI clones prefabs into the dictionaries created below. InitMainUI must finish before
    /// OnEnable, Start, InitAnchor or any event handler looks up a key. OnEnable and Start are
    /// called directly here, so handlers are registered and m_Panel is set before Update first
    /// reads it.
    /// </summary>
    public override void Awake()
    {
        // The instance is published first, so code reached through Instance during the rest of
        // Awake already finds this object.
        m_Singleton = this;

        //初始化Root根节点
        InitAttr();

        m_TopDict = new Dictionary<int, GameObject>();
        m_TopRightDict = new Dictionary<int, GameObject>();
        m_TopLeftDict = new Dictionary<int, GameObject>();
        m_BottomDict = new Dictionary<int, GameObject>();
        m_BottomLeftDict = new Dictionary<int, GameObject>();
        m_BottomRightDict = new Dictionary<int, GameObject>();
        m_CenterDict = new Dictionary<int, GameObject>();
        m_LeftDict = new Dictionary<int, GameObject>();

        // The HUD starts in the shown state, so the first hide request is not ignored by the
        // m_bIsClose guard.
        m_bIsClose = false;

        // Recording the current orientation stops the first Update from treating startup as an
        // orientation change.
        lastOrientation = Screen.orientation;

        m_IsShowKuaFuUI = false;

        //创建对象-恢复状态，重启mainUI不需要创建对象
        InitMainUI();

        //初始化道具管理器
        CommonItemManager.Instacne.Init();

        //数据统计-角色等级信息
        {
            // Account and role details for the SDK. userID stays empty when no main player object
            // exists yet. RoleName and Level come from the data pool in either case.
            LoginData.AccountData accData = GameManager.gameManager.LoginInfo.AccData;
            BaseAttr baseAttr = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr;
            string userID = string.Empty;
            if (Singleton<ObjManager>.Instance.MainPlayer != null)
            {
                userID = Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString();
            }
            ChanConnector.setAccountInfo(accData.m_account, accData.m_accountName, userID, baseAttr.RoleName, baseAttr.Level, 0, 0, accData.m_nServerId.ToString());
            SdkEvent.Dot("EVENT_ENTER_GAME");
            ChanConnector.RoleLoggedin("succ");
            ChanConnector.CustomizedEvent("NewMianUIControlLogicAwake", "", "");
            QKDot.Instance.RecordDot("EnterWorld");//新用户进入世界界面打点列表
        }

        Singleton<BillingManager>.Instance.BatchPaymentVerify();

        //调用u3d的Enable
        OnEnable();

        //调用u3d的Start
        Start();

        //离线挂机
        InitOfflineOnHook();

        //登录检查 喜爱 获取奖励
        InitShouHu();

        //找回奖励红点
        InitFindAward();

        GameManager.gameManager.PlayerDataPool.AutoEquip.AddVipProbationItem();

        //入主界面动画
        InitAnchor();

        CreateUpdateTimer(UpdateTimerType.FRAME);

        //启动游戏后需要检查一次首充礼包
        AddAndProcessCoroutine(OpenIapGiftPanel());

        // Action 0 is sent with this VIP query, as it is with the two queries sent in OnEnable.
        CG_VipHaoli_Ask msg = new CG_VipHaoli_Ask();
        msg.Action = 0;
        NetworkSystem.Instance.SendMessage(msg);

        ChanConnector.SendAnalyticsInfoLog("enterGameMainActivity");

        ChanConnector.SendTapjoyAd("Main Menu");

        ChanConnector.LoadAdmobAD();

        ChanConnector.PaymentPending();
    }

    //初始化Root根节点
    private void InitAttr()
    {
        // Roots are found by exact child name. Transform.Find returns null for a missing name, so
        // .gameObject throws and Awake stops. The slot order of the list from GetAttrList is a
        // fixed contract: slots 0–36 and 44, 48, 49, 52 and 53 are read as prefabs, and slots
        // 37–43 as hide-tween holders. Inserting or reordering entries in the serialized list
        // shifts every later index used here.
        m_TopRoot = transform.Find("Top").gameObject;
        m_TopRightRoot = transform.Find("TopRight").gameObject;
        m_TopLeftRoot = transform.Find("TopLeft").gameObject;
        m_BottomRoot = transform.Find("Bottom").gameObject;
        m_BottomLeftRoot = transform.Find("BottomLeft").gameObject;
        m_BottomRightRoot = transform.Find("BottomRight").gameObject;
        m_CenterRoot = transform.Find("Center").gameObject;
        m_LeftRoot = transform.Find("Left").gameObject;

        m_TopRootAnchor = m_TopRoot.GetComponent<UIAnchor>();
        m_TopRightRootAnchor = m_TopRightRoot.GetComponent<UIAnchor>();
        m_TopLeftRootAnchor = m_TopLeftRoot.GetComponent<UIAnchor>();
        m_BottomRootAnchor = m_BottomRoot.GetComponent<UIAnchor>();
        m_BottomLeftRootAnchor = m_BottomLeftRoot.GetComponent<UIAnchor>();
        m_BottomRightRootAnchor = m_BottomRightRoot.GetComponent<UIAnchor>();
        m_CenterRootAnchor = m_CenterRoot.GetComponent<UIAnchor>();
        m_LeftRootAnchor = m_LeftRoot.GetComponent<UIAnchor>();

        // The list must have at least 54 entries, because slot 53 is read below.
        List<GameObject> lstObjects = GetAttrList().m_lstGameObj;

        m_TopLeft_PlayerInfoUI = lstObjects[0];
        m_Top_TargetPlayerUI = lstObjects[1];
        m_Top_ShoutMessageUI = lstObjects[2];
        m_Top_SystemShoutMessageUI = lstObjects[3];
        m_Top_TargetBossUI = lstObjects[4];
        m_Top_Target_Ladder = lstObjects[5];
        m_Top_Target_ChiJi = lstObjects[6];
        m_TopRight_MinMapUI = lstObjects[7];
        m_Left_ChatRoomUI = lstObjects[8];
        m_Left_MissionShortUI = lstObjects[9];
        m_Center_CollectItemUI = lstObjects[10];
        m_Center_CombatPowerUI = lstObjects[11];
        m_Center_EventQueueUI = lstObjects[12];
        m_Center_MessageTipUI = lstObjects[13];
        m_Center_PoseUI = lstObjects[14];
        m_Center_ProgressBarUI = lstObjects[15];
        m_Center_JuHuaZhuanZhuanZhuan = lstObjects[16];
        m_Center_NpcPaoPao = lstObjects[17];
        m_Center_MarryUI = lstObjects[18];
        m_Center_PassiveSkillUI = lstObjects[19];
        m_BottomLeft_JoyStickUI = lstObjects[20];
        m_BottomLeft_Ride = lstObjects[21];
        m_BottomLeft_FlyTakeOff = lstObjects[22];
        m_BottomLeft_BottomLeftRoot = lstObjects[23];
        m_BottomLeft_PhoneInfoUI = lstObjects[24];
        m_Bottom_PropertyChangeUI = lstObjects[25];
        m_Bottom_ChatUI = lstObjects[26];
        m_Bottom_PlayerExpUI = lstObjects[27];
        m_Bottom_SystemNoticeUI = lstObjects[28];
        m_Bottom_ItemFlyUI = lstObjects[29];
        m_Bottom_AutoFindWayUI = lstObjects[30];
        m_Bottom_MissionDesc = lstObjects[31];
        m_bottom_AutoCombat = lstObjects[32];
        m_Bottom_PreActivityUI = lstObjects[33];
        m_BottomRight_FlyUI = lstObjects[34];
        m_BottomRight_SkillUI = lstObjects[35];
        m_BottomRight_Notice = lstObjects[36];

        // GetComponent returns null when a slot has no TweenPosition. The first later use of that
        // field, in SetAnchorPosition or a hide path, would then throw.
        m_TopTweenPosition = lstObjects[37].GetComponent<TweenPosition>();
        m_TopRightTweenPosition = lstObjects[38].GetComponent<TweenPosition>();
        m_TopLeftTweenPosition = lstObjects[39].GetComponent<TweenPosition>(); 
        m_BottomTweenPosition = lstObjects[40].GetComponent<TweenPosition>();
        m_BottomLeftTweenPosition = lstObjects[41].GetComponent<TweenPosition>();
        m_BottomRightTweenPosition = lstObjects[42].GetComponent<TweenPosition>();
        m_LeftTweenPostion = lstObjects[43].GetComponent<TweenPosition>();

        m_Left_FreeVipTipUI= lstObjects[44];
        m_Center_KuaFuActivity = lstObjects[48];

        m_Left_FindExpBall = lstObjects[49];
        m_Left_XianShiMiaoSha2UI = lstObjects[52];
        m_Top_Target_OfflineCompetion = lstObjects[53];

        //每个动画的回调
        m_TopTweenPosition.onFinished.Clear();
        // Clearing first leaves OnTweenEnd as the only listener on the top group's tween. That
        // tween alone marks the whole HUD animation as finished. OnDestroy clears the list again.
        m_TopTweenPosition.AddOnFinished(OnTweenEnd);
    }

    /// <summary>
    /// Called from Awake. It opens the copy-scene rank UI when a copy scene is active and caches
    /// this object's UIPanel, which Update, the fade coroutines and OnTweenEnd all use. It also
    /// sends one-time analytics and a phone-bind check, each guarded by a flag stored outside this
    /// object, so they run once even if the HUD is rebuilt.
    /// </summary>
    private void Start()
    {
        int copySceneId = GameManager.gameManager.PlayerDataPool.CopySceneId;
        if (GameManager.gameManager.PlayerDataPool.CopySceneId > 0)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_OpenCSRankUI, copySceneId);

        }

        //获取自身mainUI
        m_Panel = gameObject.GetComponent<UIPanel>();

        // The flag is set before the payload is built, so an exception while reading player data
        // still stops a resend when the HUD is created again.
        if (!DaDianTempData.DaDian_PlayerInfo)
        {
            DaDianTempData.DaDian_PlayerInfo = true;
            LitJson.JsonData jd = ChanConnector.GetJsonData();
            jd["event_type"] = "EventGameUserInfo";
            // MainPlayer is dereferenced here without a null check, so a main player must exist
            // when the HUD starts.
            jd["RoleID"] = Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString();
            jd["Level"] = GameManager.gameManager.PlayerDataPool.AttrData.Level.ToString() ?? "";
            jd["CP"] = GameManager.gameManager.PlayerDataPool.AttrData.CombatValue.ToString() ?? "";
            jd["VIPLevel"] = GameManager.gameManager.PlayerDataPool.VipLvl.ToString() ?? "";
            jd["CashPoint"] = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao().ToString() ?? "";
            jd["GamePoint"] = GameManager.gameManager.PlayerDataPool.Money.GetMoney_BindYuanBao().ToString() ?? "";
            SdkEvent.Dot(jd);
        }

        // CheckPhoneBind works as a once-only latch and is set before the call, so later HUD
        // creations do not repeat it. Bind-check replies are handled by OnPhoneBindCheck,
        // registered in OnEnable.
        if (!GameManager.gameManager.PlayerDataPool.CheckPhoneBind)
        {
            GameManager.gameManager.PlayerDataPool.CheckPhoneBind = true;
            ChanConnector.getBindCheck();
        }
    }

    /// <summary>
    /// Per-frame work: forward panel alpha changes and poll for orientation changes. An exact float
    /// comparison is enough because the cache is overwritten with the panel's own value, so each
    /// new alpha is pushed once. For example, a fade 1.0 → 0.9 → 0.8 pushes 0.9 and then 0.8.
    /// </summary>
    public override void Update()
    {
        //渐变alpha值，所有的UI都受这个值控制，是全局控制
        if (m_fCacheAlpha != m_Panel.alpha)
        {
            m_fCacheAlpha = m_Panel.alpha;
            SetGlobalEffect(m_fCacheAlpha);
        }
        DelayResetAnchor();
    }

    /// <summary>
    /// Handles an orientation change only while the HUD is at least partly visible. While
    /// m_fCacheAlpha is 0, lastOrientation is left unchanged, so the change is handled later,
    /// either here after the panel fades back in or by ResetAnchor during a restore. Anchors are
    /// re-enabled so the roots are placed again, and endpoints are captured after a delay rather
    /// than at once.
    /// </summary>
    void DelayResetAnchor()
    {
        if (Screen.orientation != lastOrientation && m_fCacheAlpha != 0)
        {
            lastOrientation = Screen.orientation;
            m_TopRootAnchor.enabled = true;
            m_TopRightRootAnchor.enabled = true;
            m_TopLeftRootAnchor.enabled = true;
            m_BottomRootAnchor.enabled = true;
            m_BottomLeftRootAnchor.enabled = true;
            m_BottomRightRootAnchor.enabled = true;
            m_LeftRootAnchor.enabled = true;
            //延迟0.5s发现文本控件在适配之后锚点位置才正确
            AddAndProcessCoroutine(DelaySetAnchorPositions());
        }
    }

    /// <summary>
    /// Restore-time variant. Instead of waiting, it forces each anchor to update now with
    /// ExcuteUpdate and captures the tween endpoints at once, because ResetSpecialForMainUI starts
    /// the reverse tweens right after calling it.
    /// </summary>
    void ResetAnchor()
    {
        if (Screen.orientation != lastOrientation)
        {
            lastOrientation = Screen.orientation;
            m_TopRootAnchor.ExcuteUpdate();
            m_TopRightRootAnchor.ExcuteUpdate();
            m_TopLeftRootAnchor.ExcuteUpdate();
            m_BottomRootAnchor.ExcuteUpdate();
            m_BottomLeftRootAnchor.ExcuteUpdate();
            m_BottomRightRootAnchor.ExcuteUpdate();
            m_LeftRootAnchor.ExcuteUpdate();
            SetAnchorPosition();
        }
    }

    /// <summary>
    /// Started from DelayResetAnchor. If several orientation changes arrive within the delay, each
    /// starts its own coroutine, and each one captures endpoints again when it fires.
    /// </summary>
    IEnumerator DelaySetAnchorPositions()
    {
        yield return new WaitForSeconds(0.5f);
        SetAnchorPosition();
    }

    #region 首冲礼包面板
    /// <summary>
    /// Shows the gift UI at most once per game entry, after a 0.5 s delay. Each check can end the
    /// coroutine: the first-entry flag, the client switch row (a missing row does not block, a row
    /// with Param other than 1 does), the function-open bit, the server time window, the gift row,
    /// and finally at least one reward that CanBuyIapGiftItem accepts.
    /// </summary>
    IEnumerator OpenIapGiftPanel()
    {
        yield return new WaitForSeconds(0.5f);
        if (!GameManager.gameManager.IsFisrtEnterGame) yield break;
        // The first-entry flag is cleared before the later checks, so a failed check still stops
        // later HUD creations from trying again.
        GameManager.gameManager.IsFisrtEnterGame = false;
        var switchData = Shark.DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)ECliConfigKey.Key_FirstPay_Switch);
        if (switchData != null && switchData.Param != 1) yield break;
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)E_Function.FirstPayGift)) yield break;
        //发起购买礼包的时间
        DateTime openTime = GameManager.gameManager.ServerCfg.IapGiftStartTime;
        //发起购买礼包的结束时间
        DateTime endTime = GameManager.gameManager.ServerCfg.IapGiftEndTime;
        //当前时间
        DateTime nowTime = new DateTime(ServerTimeHelper.CurServerTime * 10000);
        // The window is half-open: the start time is included and the end time excluded.
        if (nowTime < openTime || nowTime >= endTime)
            yield break;
        //检查是否有可购买奖励
        var iapGift = Shark.DataInstance<Tab_IapGift>.Instance.GetDataById(GameManager.gameManager.ServerCfg.IapGiftId);
        if (iapGift == null)
            yield break;
        // Negative ids in RmbIdList are skipped. The loop stops at the first purchasable reward,
        // so the UI opens only once.
        for (int i = 0; i < iapGift.RmbIdList.Count; i++)
        {
            int rewardId = iapGift.RmbIdList[i];
            if (rewardId >= 0 && CanBuyIapGiftItem(rewardId))
            {
                UIManager.ShowUI((int)EUIID.UI_IapGift);
                break;
            }
        }
    }

    /// <summary>
    /// Returns false when the reward row or its RMB goods row is missing, or MDId is negative.
    /// Otherwise it reads a mission-data counter to decide whether the purchase limit has been
    /// reached. A RefreshType value not listed in the switch leaves canBuy true.
    /// </summary>
    bool CanBuyIapGiftItem(int rewardId)
    {
        var iapRewardCfg = Shark.DataInstance<Tab_IapGiftReward>.Instance.GetDataById(rewardId);
        if (iapRewardCfg == null)
            return false;
        var rmbGoodsCfg = Shark.DataInstance<Tab_RMB>.Instance.GetDataById(iapRewardCfg.RmbId);
        if (rmbGoodsCfg == null) return false;
        if (rmbGoodsCfg.MDId < 0) return false;
        // The mission-data integer packs a stamp and a count. missionData % 100 is the number
        // bought so far, and missionData / 100 is the stamp compared with the value
        // CheckRefreshTime returns.
        int missionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)rmbGoodsCfg.MDId);
        //刷新时间
        int refreshDay = -1;
        bool canBuy = true;
        switch (iapRewardCfg.RefreshType)
        {
            case (int)ERefreshType.Daily:
                // Example: missionData 2034503 with LimitValue 3 gives a count of 3 (2034503 %
                // 100) and a stamp of 20345 (2034503 / 100). CheckRefreshTime receives 2034
                // (2034503 / 1000). The purchase is blocked only if that call returns 20345. If
                // the stamps differ, the stored count is not applied and buying stays allowed. The
                // weekly and monthly cases work the same way.
                refreshDay = Shark.TimeCheckHelp.CheckRefreshTime(missionData / 1000, ERefreshType.Daily);
                if (missionData / 100 == refreshDay && missionData % 100 >= iapRewardCfg.LimitValue)
                {
                    canBuy = false; //超过次数不可购买
                }
                break;
            case (int)ERefreshType.Weekly:
                refreshDay = Shark.TimeCheckHelp.CheckRefreshTime(missionData / 1000, ERefreshType.Weekly);
                if (missionData / 100 == refreshDay && missionData % 100 >= iapRewardCfg.LimitValue)
                {
                    canBuy = false; //超过次数不可购买
                }
                break;
            case (int)ERefreshType.Month:
                refreshDay = Shark.TimeCheckHelp.CheckRefreshTime(missionData / 1000, ERefreshType.Month);
                if (missionData / 100 == refreshDay && missionData % 100 >= iapRewardCfg.LimitValue)
                {
                    canBuy = false; //超过次数不可购买
                }
                break;
            // Numeric limits compare the whole stored value with LimitValue, with no stamp split.
            case (int)ERefreshType.Numeric:
                if (missionData >= iapRewardCfg.LimitValue)
                {
                    canBuy = false; //超过次数不可购买
                }
                break;
        }
        return canBuy;
    }
    #endregion

    /// <summary>
    /// Registers every event-bus and platform-bridge handler, then sends two server queries. Each
    /// registration must be matched one-for-one in OnDisable with the same generic type argument.
    /// The &lt;int&gt; and plain overloads of MoveSpecialForMainUI and ResetSpecialForMainUI are
    /// separate handlers bound to separate events.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainUIRideBtnState, UpdateMainUIRideBtnState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainUIFlyBtnState, UpdateMainUIFlyBtnState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShouHuInfo, RefreshShouHu);

        CEventManager.Instance.RegisterEvent<Action>(EEventType.Event_MainUIMaskFaceOut, MainUIMaskFaceOut);
        CEventManager.Instance.RegisterEvent(EEventType.Event_MainUIMaskFaceIn, MainUIMaskFaceIn);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowSkillRoot, ShowSkillRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseSkillRoot, CloseSkillRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowFlyRoot, ShowFlyRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseFlyRoot, CloseFlyRoot);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowFlyTakeOff, ShowFlyTakeOff);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseFlyTakeOff, CloseFlyTakeOff);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowAutoFindWay, ShowAutoFindWay);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseAutoFindWay, CloseAutoFindWay);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowTargetInfoBoard_Player, ShowTargetInfoBoard_Player);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseTargetInfoBoard_Player, CloseTargetInfoBoard_Player);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowTargetBossBoard, ShowTargetBossBoard);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseTargetBossBoard, CloseTargetBossBoard);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowAutoEquipUI, ShowAutoEquip);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseAutoEquipUI, CloseAutoEquip);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowBossAttentionUI, ShowBossAttention);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseBossAttentionUI, CloseBossAttention);

        CEventManager.Instance.RegisterEvent(EEventType.Event_MoveSpecialForMainUI, MoveSpecialForMainUI);
        // The <int> type argument selects the MoveSpecialForMainUI(int) overload, whose argument
        // is a duration in milliseconds.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_MoveSpecialForMainUICanSetTime, MoveSpecialForMainUI);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_MoveSpecialForMainUICanSetTime_DestinyCopyScene, MoveSpecialForMainUI_CopyScene);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ResetSpecialForMainUI, ResetSpecialForMainUI);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ResetSpecialForMainUICanSetTime, ResetSpecialForMainUI);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowLadderMainUI, ShowLadderMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseLadderMainUI, CloseLadderMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenMarrySceneUI, UpdateMarryUI);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetProgressBarShowByDestinyCopyScene, DisposeProgressBarIsShow);

        CEventManager.Instance.RegisterEvent(EEventType.Event_MoveSpecialForMainUIEnd_DestinyCopyScene, OnDestinyCopySceneCollectEnd);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowKuaFuActivityMainUI, ShowKuaFuActivityMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseKuaFuActivityMainUI, CloseKuaFuActivityMainUI); ;
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseNpcPaoPaoUi, CloseNpcPaoPao);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowOfflineCompetitionMainUI, ShowOfflineCompetionMainUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseOfflineCompetitionMainUI, CloseOfflineCompetionMainUI);

        // The VIP-expiry check runs each time this method registers handlers.
        ShowVipExpires();

        // Bridge callbacks deliver JSON strings, which the On* handlers below parse with LitJson.
        GfxLogicBrige.GfxEventManager.RegisterEvent<string>(GfxEventType.eGfxEvent_OnVerifyCodeCheck, OnVerifyCodeCheck);
        GfxLogicBrige.GfxEventManager.RegisterEvent<string>(GfxEventType.eGfxEvent_OnBindPhoneAccount, OnBindPhoneAccount);
        GfxLogicBrige.GfxEventManager.RegisterEvent<string>(GfxEventType.eGfxEvent_OnPhoneBindCheck, OnPhoneBindCheck);
        GfxLogicBrige.GfxEventManager.RegisterEvent<string>(GfxEventType.eGfxEvent_OnGetPhoneAreaCode, OnGetPhoneAreaCode);
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.eGfxEvent_OnBackLogin, OnBackLoginUI);
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.eGfxEvent_StoreReview, StoreReview);

        // Action 0 is sent with both queries, and they are sent again on every call to this
        // method.
        CG_JuBaoPen_Ask juBaoMsg = new CG_JuBaoPen_Ask();
        juBaoMsg.Action = 0;
        NetworkSystem.Instance.SendMessage(juBaoMsg);

        CG_BlackCard_Ask blackMsg = new CG_BlackCard_Ask();
        blackMsg.Action = 0;
        NetworkSystem.Instance.SendMessage(blackMsg);
    }

    /// <summary>
    /// Waits 0.3 s after OnBackLoginUI has cleared the cached UI, then starts the return to login.
    /// </summary>
    IEnumerator BackToLogin()
    {
        yield return new WaitForSeconds(0.3f);
        GameManager.Instance.BackToLogin();
    }

    /// <summary>
    /// The coroutine runs on StartCoroutineManager and not on this component. Unity stops
    /// coroutines together with the behaviour that started them, so this keeps the delayed return
    /// to login alive even if the HUD is disabled or destroyed meanwhile.
    /// </summary>
    void OnBackLoginUI()
    {
        UIManager.ClearAllCacheUI();
        StartCoroutineManager.inst.StartCoroutine(BackToLogin());
    }

    /// <summary>
    /// Parses the bridge's JSON reply. Missing fields keep their defaults (code 0, empty strings).
    /// A code that is not a digit string makes int.Parse throw. Success needs code 1 and a
    /// non-empty data field. That field is itself a JSON string, deserialised into AreaCodeInfo and
    /// stored on the data pool. Any other result, including code 1 with empty data, shows an OK
    /// box: the localized wrong-number text for code -2, the server msg otherwise.
    /// </summary>
    void OnGetPhoneAreaCode(string json)
    {
        if (EnvUtils.IsDEVELOPMENT_BUILD())
        { 
            LogModule.DebugLog("###OnGetPhoneAreaCode " + json);
        }
        
        LitJson.JsonData jd = LitJson.JsonMapper.ToObject(json);
        int code = 0;
        string msg = string.Empty;
        string data = string.Empty;
        // Contains is checked through the IDictionary view so that an absent key is skipped
        // instead of being indexed.
        if (((IDictionary)jd).Contains("code"))
        {
            code = int.Parse((string)jd["code"]);
        }
        if (((IDictionary)jd).Contains("msg"))
        {
            msg = (string)jd["msg"];
        }
        if (((IDictionary)jd).Contains("data"))
        {
            data = (string)jd["data"];
        }

        string tip = string.Empty;
        if (code == -2)
        {
            tip = StrDictionary.GetClientDictionaryString(60000029); //"错误的手机号码~";
        }
        else
        {
            tip = msg;
        }

        if (code == 1 && !string.IsNullOrEmpty(data))
        {
            if (EnvUtils.IsDEVELOPMENT_BUILD())
            {
                LogModule.DebugLog("###OnGetPhoneAreaCode data: " + data);
            }
            AreaCodeInfo areaList = LitJson.JsonMapper.ToObject<AreaCodeInfo>(data);
            GameManager.gameManager.PlayerDataPool.AreaCodeList = areaList;
        }
        else
        {
            string title = StrDictionary.GetClientDictionaryString(1667012);//"温馨提示";
            MessageBoxLogic.OpenOKBox(tip, null, MessageBoxLogic.CloseBox, NGUIText.Alignment.Center, title);
        }
    }

    /// <summary>
    /// Changes only the IsPhoneBinded flag. Code 1 marks the phone as not bound and code -2 as
    /// bound. Any other code, including 0 from a missing field, leaves the previous value in place.
    /// No message is shown.
    /// </summary>
    void OnPhoneBindCheck(string json)
    {
        if (EnvUtils.IsDEVELOPMENT_BUILD())
        {
            LogModule.DebugLog("###OnBindPhoneAccount " + json);
        }
        
        LitJson.JsonData jd = LitJson.JsonMapper.ToObject(json);
        int code = 0; 
        string msg = string.Empty;  
        if (((IDictionary)jd).Contains("code"))
        {
            code = int.Parse((string)jd["code"]);
        }
        if (((IDictionary)jd).Contains("msg"))
        {
            msg = (string)jd["msg"];
        }
       
        if (code == 1)
        {
            GameManager.gameManager.PlayerDataPool.IsPhoneBinded = false;
        }
        else if (code == -2)
        {
            GameManager.gameManager.PlayerDataPool.IsPhoneBinded = true;
        }
    }

    void StoreReview()
    {
    }

    /// <summary>
    /// Always shows an OK box. Code 1 shows the localized success text and code -2 the localized
    /// failure text. Any other code, including -3 and a missing field, shows the server msg, which
    /// is empty when absent.
    /// </summary>
    void OnVerifyCodeCheck(string json)
    {
        if (EnvUtils.IsDEVELOPMENT_BUILD())
        {
            LogModule.DebugLog("###OnVerifyCodeCheck " + json);
        }
        
        LitJson.JsonData jd = LitJson.JsonMapper.ToObject(json);
        int code = 0;
        string msg = string.Empty;
        if (((IDictionary)jd).Contains("code"))
        {
            code = int.Parse((string)jd["code"]);
        }
        if (((IDictionary)jd).Contains("msg"))
        {
            msg = (string)jd["msg"];
        }
        string tip = string.Empty;
        if (code == 1)
        {
            tip = StrDictionary.GetClientDictionaryString(60000030); //"验证码发送成功~";
        }
        else if (code == -2)
        {
            tip = StrDictionary.GetClientDictionaryString(60000031);//"验证码发送失败,请确认手机号码是否正确~";
        }
        else if (code == -3)
        {
            tip = msg;
        }
        else
        {
            tip = msg;
        }
        string title = StrDictionary.GetClientDictionaryString(1667012);//"温馨提示";
        MessageBoxLogic.OpenOKBox(tip, null, MessageBoxLogic.CloseBox, NGUIText.Alignment.Center, title);
    }

    /// <summary>
    /// Handles the reply like OnVerifyCodeCheck, except that code 1 maps to the bind-success text.
    /// The -2 text is shared with the verify-code handler. This handler does not update
    /// IsPhoneBinded.
    /// </summary>
    void OnBindPhoneAccount(string json)
    {
        if (EnvUtils.IsDEVELOPMENT_BUILD())
        {
            LogModule.DebugLog("###OnBindPhoneAccount " + json);
        }
        
        LitJson.JsonData jd = LitJson.JsonMapper.ToObject(json);
        int code = 0;
        string msg = string.Empty;
        if (((IDictionary)jd).Contains("code"))
        {
            code = int.Parse((string)jd["code"]);
        }
        if (((IDictionary)jd).Contains("msg"))
        {
            msg = (string)jd["msg"];
        }
        string tip = string.Empty;
        if (code == 1)
        {
            tip = StrDictionary.GetClientDictionaryString(60000032);//"绑定成功~";
        }
        else if (code == -2)
        {
            tip = StrDictionary.GetClientDictionaryString(60000031);//"验证码发送失败,请确认手机号码是否正确~";
        }
        else if (code == -3)
        {
            tip = msg;
        }
        else
        {
            tip = msg;
        }
        string title = StrDictionary.GetClientDictionaryString(1667012);//"温馨提示";
        MessageBoxLogic.OpenOKBox(tip, null, MessageBoxLogic.CloseBox, NGUIText.Alignment.Center, title);
    }

    void ShowVipExpires()
    {
        GameManager.gameManager.FuncEventManager.CheckVIPExpires(true);
    }

    /// <summary>
    /// Reverse of OnEnable. Each UnRegisterEvent call must match its registration in event,
    /// delegate and generic type argument so that the exact handler is removed. The server queries
    /// sent in OnEnable have no counterpart here.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainUIRideBtnState, UpdateMainUIRideBtnState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainUIFlyBtnState, UpdateMainUIFlyBtnState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShouHuInfo, RefreshShouHu);

        CEventManager.Instance.UnRegisterEvent<Action>(EEventType.Event_MainUIMaskFaceOut, MainUIMaskFaceOut);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MainUIMaskFaceIn, MainUIMaskFaceIn);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowSkillRoot, ShowSkillRoot);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseSkillRoot, CloseSkillRoot);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowFlyRoot, ShowFlyRoot);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseFlyRoot, CloseFlyRoot);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowFlyTakeOff, ShowFlyTakeOff);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseFlyTakeOff, CloseFlyTakeOff);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowAutoFindWay, ShowAutoFindWay);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseAutoFindWay, CloseAutoFindWay);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowTargetInfoBoard_Player, ShowTargetInfoBoard_Player);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseTargetInfoBoard_Player, CloseTargetInfoBoard_Player);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowTargetBossBoard, ShowTargetBossBoard);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseTargetBossBoard, CloseTargetBossBoard);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowAutoEquipUI, ShowAutoEquip);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseAutoEquipUI, CloseAutoEquip);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowBossAttentionUI, ShowBossAttention);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseBossAttentionUI, CloseBossAttention);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MoveSpecialForMainUI, MoveSpecialForMainUI);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_MoveSpecialForMainUICanSetTime, MoveSpecialForMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ResetSpecialForMainUI, ResetSpecialForMainUI);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ResetSpecialForMainUICanSetTime, ResetSpecialForMainUI);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowLadderMainUI, ShowLadderMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseLadderMainUI, CloseLadderMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenMarrySceneUI, UpdateMarryUI);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SetProgressBarShowByDestinyCopyScene, DisposeProgressBarIsShow);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_MoveSpecialForMainUICanSetTime_DestinyCopyScene, MoveSpecialForMainUI_CopyScene);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MoveSpecialForMainUIEnd_DestinyCopyScene, OnDestinyCopySceneCollectEnd); 
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowKuaFuActivityMainUI, ShowKuaFuActivityMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseKuaFuActivityMainUI, CloseKuaFuActivityMainUI); ;
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseNpcPaoPaoUi, CloseNpcPaoPao);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowOfflineCompetitionMainUI, ShowOfflineCompetionMainUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseOfflineCompetitionMainUI, CloseOfflineCompetionMainUI);

        GfxLogicBrige.GfxEventManager.UnRegisterEvent<string>(GfxEventType.eGfxEvent_OnVerifyCodeCheck, OnVerifyCodeCheck);
        GfxLogicBrige.GfxEventManager.UnRegisterEvent<string>(GfxEventType.eGfxEvent_OnBindPhoneAccount, OnBindPhoneAccount);
        GfxLogicBrige.GfxEventManager.UnRegisterEvent<string>(GfxEventType.eGfxEvent_OnPhoneBindCheck, OnPhoneBindCheck);
        GfxLogicBrige.GfxEventManager.UnRegisterEvent<string>(GfxEventType.eGfxEvent_OnGetPhoneAreaCode, OnGetPhoneAreaCode);
        GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.eGfxEvent_OnBackLogin, OnBackLoginUI);
        GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.eGfxEvent_StoreReview, StoreReview);
    }

    /// <summary>
    /// Unregisters through OnDisable, drops the top tween's OnTweenEnd listener and clears the
    /// cached references. Unregistering comes first, so event handlers are detached before the
    /// fields they read are set to null.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        m_TopTweenPosition.onFinished.Clear();

        m_TopRoot = null;
        m_TopRightRoot = null;
        m_TopLeftRoot = null;
        m_BottomRoot = null;
        m_BottomLeftRoot = null;
        m_BottomRightRoot = null;
        m_CenterRoot = null;
        m_LeftRoot = null;

        m_TopLeft_PlayerInfoUI = null;
        m_Top_TargetPlayerUI = null;
        m_Top_ShoutMessageUI = null;
        m_Top_SystemShoutMessageUI = null;
        m_Top_TargetBossUI = null;
        m_Top_Target_Ladder = null;
        m_Top_Target_OfflineCompetion = null;
        m_Top_Target_ChiJi = null;
        m_TopRight_MinMapUI = null;
        m_Left_ChatRoomUI = null;
        m_Left_MissionShortUI = null;
        m_Center_CollectItemUI = null;
        m_Center_CombatPowerUI = null;
        m_Center_EventQueueUI = null;
        m_Center_MessageTipUI = null;
        m_Center_PoseUI = null;
        m_Center_ProgressBarUI = null;
        m_Center_JuHuaZhuanZhuanZhuan = null;
        m_Center_NpcPaoPao = null;
        m_Center_MarryUI = null;
        m_Center_KuaFuActivity = null;
        m_BottomLeft_JoyStickUI = null;
        m_BottomLeft_Ride = null;
        m_BottomLeft_FlyTakeOff = null;
        m_Bottom_PropertyChangeUI = null;
        m_Bottom_ChatUI = null;
        m_Bottom_PlayerExpUI = null;
        m_Bottom_SystemNoticeUI = null;
        m_Bottom_ItemFlyUI = null;
        m_Bottom_AutoFindWayUI = null;

        m_Bottom_MissionDesc = null;
        m_bottom_AutoCombat = null;
        m_Bottom_PreActivityUI = null;

        m_BottomRight_FlyUI = null;
        m_BottomRight_SkillUI = null;

        m_BottomRight_Notice = null;

        m_TopTweenPosition = null;
        m_TopRightTweenPosition = null;
        m_TopLeftTweenPosition = null;
        m_BottomTweenPosition = null;
        m_BottomLeftTweenPosition = null;
        m_BottomRightTweenPosition = null;
        m_LeftTweenPostion = null;
 }

    /// <summary>
    /// True while the HUD is hidden by a hide path or MoveUIByDead. The hide methods return early
    /// when it is already true, and ResetSpecialForMainUI acts only when it is true, so hides and
    /// restores alternate.
    /// </summary>
    public bool m_bIsClose;

    /// <summary>
    /// Started by InitAnchor. The one-frame wait (yield null) moves the rest to the next frame,
    /// after the freshly enabled anchors have had an update. If the main player is dead, the HUD is
    /// hidden at once and endpoints are captured after a further 0.2 s. Otherwise endpoints are
    /// captured on that next frame.
    /// </summary>
    IEnumerator InitTween()
    {
        yield return null;
        bool isDead = Singleton<ObjManager>.Instance.MainPlayer.IsDie();
        if (isDead)
        { 
            MoveUIByDead();
            m_TopRootAnchor.enabled = true;
            m_TopRightRootAnchor.enabled = true;
            m_TopLeftRootAnchor.enabled = true;
            m_BottomRootAnchor.enabled = true;
            m_BottomLeftRootAnchor.enabled = true;
            m_BottomRightRootAnchor.enabled = true;
            m_LeftRootAnchor.enabled = true;

            yield return new WaitForSeconds(0.2f);
        }
        SetAnchorPosition();
    }

    //赋值
    void SetAnchorPosition()
    {
        //赋值
        Vector3 topFrom = m_TopRoot.transform.localPosition;
        // Captures each group's current position as its tween start and derives the hidden
        // position by scaling one axis. Top and bottom double y. Bottom-left and bottom-right
        // double x. Top-left and left use x × 2.1, and top-right uses x × 2.5. Example: a
        // top-right root at (500, 300, 0) tweens to (1250, 300, 0). A root whose scaled coordinate
        // is 0 does not move. Live positions are read, so this must run while the groups are at
        // rest.
        m_TopTweenPosition.from = topFrom;
        m_TopTweenPosition.to = new Vector3(topFrom.x, topFrom.y * 2, topFrom.z);

        Vector3 topTrRfrom = m_TopRightRoot.transform.localPosition;
        m_TopRightTweenPosition.from = topTrRfrom;
        m_TopRightTweenPosition.to = new Vector3(topTrRfrom.x * 2.5f, topTrRfrom.y, topTrRfrom.z);

        Vector3 topTLfrom = m_TopLeftRoot.transform.localPosition;
        m_TopLeftTweenPosition.from = topTLfrom;
        m_TopLeftTweenPosition.to = new Vector3(topTLfrom.x * 2.1f, topTLfrom.y, topTLfrom.z);

        Vector3 bottomFrom = m_BottomRoot.transform.localPosition;
        m_BottomTweenPosition.from = bottomFrom;
        m_BottomTweenPosition.to = new Vector3(bottomFrom.x, bottomFrom.y * 2, bottomFrom.z);

        Vector3 bottomRfrom = m_BottomLeftRoot.transform.localPosition;
        m_BottomLeftTweenPosition.from = bottomRfrom;
        m_BottomLeftTweenPosition.to = new Vector3(bottomRfrom.x * 2, bottomRfrom.y, bottomRfrom.z);

        Vector3 bottomBRfrom = m_BottomRightRoot.transform.localPosition;
        m_BottomRightTweenPosition.from = bottomBRfrom;
        m_BottomRightTweenPosition.to = new Vector3(bottomBRfrom.x * 2, bottomBRfrom.y, bottomBRfrom.z);

        Vector3 leftfrom = m_LeftRoot.transform.localPosition;
        m_LeftTweenPostion.from = leftfrom;
        m_LeftTweenPostion.to = new Vector3(leftfrom.x * 2.1f, leftfrom.y, leftfrom.z);

        // These fields stay null if InitCenter found no TweenPosition on a sub-panel. Such a panel
        // is left unconfigured. The others always move from zero to 640 units sideways or 360
        // units vertically.
        if (null != m_KuaFuActivityLeftTween)
        {
            m_KuaFuActivityLeftTween.from = Vector3.zero;
            m_KuaFuActivityLeftTween.to = new Vector3(-640, 0, 0);
        }
        if (null != m_KuaFuActivityTopRightTween)
        {
            m_KuaFuActivityTopRightTween.from = Vector3.zero;
            m_KuaFuActivityTopRightTween.to = new Vector3(0, 360, 0);
        }
        if (null != m_KuaFuActivityBottomTween)
        {
            m_KuaFuActivityBottomTween.from = Vector3.zero;
            m_KuaFuActivityBottomTween.to = new Vector3(0, -360, 0);
        }
        if (null != m_KuaFuActivityBottomRightTween)
        {
            m_KuaFuActivityBottomRightTween.from = Vector3.zero;
            m_KuaFuActivityBottomRightTween.to = new Vector3(640, 0, 0);

        }

    }

    //动画末尾回调(头部动画)
    public void OnTweenEnd()
    {
        // Listener for the top group's tween only, attached in InitAttr. It forces the panel fully
        // opaque, marks the HUD animation finished and turns the skill-effect root back on. The
        // top tween's completion stands in for all the group tweens.
        m_Panel.alpha = 1;
        m_bIsTweenEnd = true;
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_OpenSkillEffectRoot, true);
    }

    /// <summary>
    /// Called near the end of Awake. It enables the anchors so the roots are placed for the current
    /// screen, then starts InitTween, which captures tween endpoints once the anchors have had a
    /// frame.
    /// </summary>
    void InitAnchor()
    {
        //恢复它的锚点,动态设置锚点
        m_TopRootAnchor.enabled = true;
        m_TopRightRootAnchor.enabled = true;
        m_TopLeftRootAnchor.enabled = true;
        m_BottomRootAnchor.enabled = true;
        m_BottomLeftRootAnchor.enabled = true;
        m_BottomRightRootAnchor.enabled = true;
        m_LeftRootAnchor.enabled = true;

        ////check isdead
        AddAndProcessCoroutine(InitTween());
    }

    //初始化主界面
    void InitMainUI()
    {
        // Clones every HUD widget into its anchor root and registers it. This must run only once
        // per component, because each Init* method uses Dictionary.Add and a second run throws on
        // the first repeated key. The flying branch below needs the bottom-left and bottom-right
        // entries to exist already, so it must stay after the Init* calls.
        InitLeft();
        InitBottom();
        InitBottomLeft();
        InitBottomRight();
        InitTop();
        InitTopLeft();
        InitTopRight();
        InitCenter();


        // Flying shows the flight root and hides the skill bar and take-off button. On the ground
        // the reverse happens. MainPlayer must be non-null here.
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            ShowFlyRoot();
            CloseSkillRoot();
            CloseFlyTakeOff();
        }
        else
        {
            CloseFlyRoot();
            ShowSkillRoot();
            ShowFlyTakeOff();
        }
    }

    /// <summary>
    /// Unity adds "(Clone)" to the names of instantiated objects. Removing it restores the prefab
    /// name, so "ChatUI(Clone)" becomes "ChatUI", and name lookups such as Transform.Find on the
    /// instance see the prefab's name.
    /// </summary>
    void ResetObjName(GameObject vObj)
    {
        string name = vObj.name;
        vObj.name = name.Replace("(Clone)", "");
    }

    /// <summary>
    /// 获取对应节点
    /// </summary>
    /// <param name="eType"></param>
    /// <param name="nId"></param>
    /// <returns></returns>
    public GameObject GetObjByAnchor(EMainUIAchorType eType, int nId)
    {
        // Looks the key up in the dictionary for the given anchor group. It returns null when the
        // key is absent or the group value has no case. Callers that use the result without a
        // check assume InitMainUI registered that key.
        switch (eType)
        {
            case EMainUIAchorType.Type_Top:
                GameObject tempObj;
                if (m_TopDict.TryGetValue(nId, out tempObj))
                {
                    return tempObj;
                }
                break;
            case EMainUIAchorType.Type_TopRight:
                GameObject tempRightObj;
                if (m_TopRightDict.TryGetValue(nId, out tempRightObj))
                {
                    return tempRightObj;
                }
                break;
            case EMainUIAchorType.Type_TopLeft:
                GameObject tempLeftObj;
                if (m_TopLeftDict.TryGetValue(nId, out tempLeftObj))
                {
                    return tempLeftObj;
                }
                break;
            case EMainUIAchorType.Type_Bottom:
                GameObject tempBottomObj;
                if (m_BottomDict.TryGetValue(nId, out tempBottomObj))
                {
                    return tempBottomObj;
                }
                break;
            case EMainUIAchorType.TYpe_BottomRight:
                GameObject tempBRObj;
                if (m_BottomRightDict.TryGetValue(nId, out tempBRObj))
                {
                    return tempBRObj;
                }
                break;
            case EMainUIAchorType.Type_BottomLeft:
                GameObject tempBLObj;
                if (m_BottomLeftDict.TryGetValue(nId, out tempBLObj))
                {
                    return tempBLObj;
                }
                break;
            case EMainUIAchorType.Type_Center:
                GameObject tempCObj;
                if (m_CenterDict.TryGetValue(nId, out tempCObj))
                {
                    return tempCObj;
                }
                break;
            case EMainUIAchorType.Type_Left:
                GameObject tempLObj;
                if (m_LeftDict.TryGetValue(nId, out tempLObj))
                {
                    return tempLObj;
                }
                break;
        }
        return null;
    }

    /// <summary>
    /// Reactivates the first child of the key 188 widget if it is inactive. It never deactivates
    /// it. The widget must have at least one child, or GetChild throws.
    /// </summary>
    public void UpdateMainUIRideBtnState()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 188);
        if (rootLogic != null)
        {
            GameObject m_ridGameObj = rootLogic.transform.GetChild(0).gameObject;
            if (!(m_ridGameObj.activeSelf))
            {
                m_ridGameObj.SetActive(true);
            }

        }
    }

    /// <summary>
    /// Same as the ride handler, but for the key 215 widget.
    /// </summary>
    public void UpdateMainUIFlyBtnState()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215);
        if (rootLogic != null)
        {
            GameObject m_ridGameObj = rootLogic.transform.GetChild(0).gameObject;
            if (!(m_ridGameObj.activeSelf))
            {
                m_ridGameObj.SetActive(true);
            }

        }
    }
    //------------------------------初始化UI块-----------------//
    /// <summary>
    /// 初始化TopRoot下的UI
    /// </summary>
    void InitTop()
    {
        // Clones the four top-group panels under keys 203, 219, 356 and 851. All start inactive.
        // The ladder and offline-competition panels are also parked at m_TopOut, so they appear
        // only when their layouts move them to zero.
        GameObject targetPlayer = NGUITools.AddChild(m_TopRoot, m_Top_TargetPlayerUI);
        ResetObjName(targetPlayer);
        CheckAndAddComp<TargetInfoBoardLogic_Other>(targetPlayer, true);
        m_TopDict.Add(203, targetPlayer);
        targetPlayer.SetActive(false);

        GameObject targetBoss = NGUITools.AddChild(m_TopRoot, m_Top_TargetBossUI);
        CheckAndAddComp<TargerInfoBossLogic>(targetBoss, true);
        ResetObjName(targetBoss);
        m_TopDict.Add(219, targetBoss);
        targetBoss.SetActive(false);

        GameObject targetLadder = NGUITools.AddChild(m_TopRoot, m_Top_Target_Ladder);
        ResetObjName(targetLadder);
        CheckAndAddComp<LadderTargetUILogic>(targetLadder, true);
        m_TopDict.Add(356, targetLadder);
        targetLadder.SetActive(false);
        targetLadder.transform.localPosition = m_TopOut;

        GameObject targetOfflinecompetion = NGUITools.AddChild(m_TopRoot, m_Top_Target_OfflineCompetion);
        ResetObjName(targetOfflinecompetion);
        CheckAndAddComp<OfflineCompetitionTargetUILogic>(targetOfflinecompetion, true);
        m_TopDict.Add(851, targetOfflinecompetion);
        targetOfflinecompetion.SetActive(false);
        targetOfflinecompetion.transform.localPosition = m_TopOut;
    }

    /// <summary>
    /// 显示Boss目标面板
    /// </summary>
    void ShowTargetBossBoard()
    {
        // Puts the board's first child back at zero before activating it, which undoes the parking
        // done on close. It then sends false to the minimap-panel event.
        GameObject targetBossBoard = GetObjByAnchor(EMainUIAchorType.Type_Top, 219);
        if (targetBossBoard != null)
        {
            targetBossBoard.transform.GetChild(0).localPosition = Vector3.zero;
            targetBossBoard.SetActive(true);
        }

        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChangeMinMapPanel, false);
    }

    /// <summary>
    /// 关闭Boss目标面板
    /// </summary>
    void CloseTargetBossBoard()
    {
        // The position test makes closing idempotent. A board whose child is already at m_ClosePos
        // is skipped, so ClearInfo and the minimap event (true) fire only on a real close. A board
        // that was never shown is not at m_ClosePos, so the first close still runs.
        GameObject targetBossBoard = GetObjByAnchor(EMainUIAchorType.Type_Top, 219);
        if (targetBossBoard != null && targetBossBoard.transform.GetChild(0).localPosition != m_ClosePos)
        {
            targetBossBoard.transform.GetChild(0).localPosition = m_ClosePos;

            // Fetches the same key 219 instance again to reach its logic component for ClearInfo.
            GameObject go = GetObjByAnchor(EMainUIAchorType.Type_Top, 219);
            if(go != null)
            {
                CheckAndAddComp<TargerInfoBossLogic>(go, true).ClearInfo();
            }

            targetBossBoard.SetActive(false);
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChangeMinMapPanel, true);
        }
    }

    /// <summary>
    /// Shows the target-player panel (key 203) by putting its first child back at zero and
    /// activating it. The close handler below parks that child and deactivates the panel.
    /// </summary>
    void ShowTargetInfoBoard_Player()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_Top, 203);
        if (rootLogic != null)
        {
            rootLogic.transform.GetChild(0).localPosition = Vector3.zero;
            rootLogic.SetActive(true);
        }
    }

    void CloseTargetInfoBoard_Player()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_Top, 203);
        if (rootLogic != null)
        {
            rootLogic.transform.GetChild(0).localPosition = m_ClosePos;
            rootLogic.SetActive(false);
        }
    }

    /// <summary>
    /// 初始化TopRightRoot下的UI
    /// </summary>
    void InitTopRight()
    {
        // Registers the minimap widget under key 207. It stays active from the start.
        GameObject showMainUIBtn = NGUITools.AddChild(m_TopRightRoot, m_TopRight_MinMapUI);
        ResetObjName(showMainUIBtn);
        CheckAndAddComp<MiniMapControlLogic>(showMainUIBtn, true);
        m_TopRightDict.Add(207, showMainUIBtn);
    }

    /// <summary>
    /// 初始化TopLeftRoot下的UI
    /// </summary>
    void InitTopLeft()
    {
        // Registers the player-info widget under key 206. IsMainUIShowing checks this instance's
        // position, so any layout that moves it away from zero also blocks ShowAutoEquip and
        // ShowBossAttention.
        GameObject playerInfo = NGUITools.AddChild(m_TopLeftRoot, m_TopLeft_PlayerInfoUI);
        ResetObjName(playerInfo);
        CheckAndAddComp<PlayerInfoBoardLogic>(playerInfo, true);
        m_TopLeftDict.Add(206, playerInfo);
    }

    /// <summary>
    /// 初始化Left下的UI
    /// </summary>
    void InitLeft()
    {
        // Clones the left-side widgets and registers keys 197, 198, 486, 570 and 818. The chat
        // logic goes on the child named "ChatRoom", while the dictionary holds the outer instance.
        // A prefab without that child makes chatRoom null, and the next line throws.
        GameObject chatRoomUI = NGUITools.AddChild(m_LeftRoot, m_Left_ChatRoomUI);
        ResetObjName(chatRoomUI);
        Transform chatRoom = chatRoomUI.transform.Find("ChatRoom");
        CheckAndAddComp<ChatWindow>(chatRoom.gameObject, true);
        m_LeftDict.Add(197, chatRoomUI);

        GameObject missionShortUI = NGUITools.AddChild(m_LeftRoot, m_Left_MissionShortUI);
        CheckAndAddComp<MissionCSStage>(missionShortUI, true);
        ResetObjName(missionShortUI);
        m_LeftDict.Add(198, missionShortUI);

        GameObject insFreeVipTipUI = NGUITools.AddChild(m_LeftRoot, m_Left_FreeVipTipUI);
        CheckAndAddComp<FreeVipTipUI>(insFreeVipTipUI, true);
        ResetObjName(insFreeVipTipUI);
        m_LeftDict.Add(486, insFreeVipTipUI);

        GameObject insFindExpBall = NGUITools.AddChild(m_LeftRoot, m_Left_FindExpBall);
        CheckAndAddComp<FindExpBallBtn>(insFindExpBall, true);
        ResetObjName(insFindExpBall);
        m_LeftDict.Add(570, insFindExpBall);

        GameObject insXianShiMiaoSha2UI = NGUITools.AddChild(m_LeftRoot, m_Left_XianShiMiaoSha2UI);
        CheckAndAddComp<XianShiMiaoSha2Enter>(insXianShiMiaoSha2UI, true);
        ResetObjName(insXianShiMiaoSha2UI);
        m_LeftDict.Add(818, insXianShiMiaoSha2UI);

        // When IsTishenAndIOS is true, the XianShiMiaoSha2 entry is still created and registered
        // but deactivated, so layout switches can still move key 818.
        if (GfxLogicBrige.Instance.IsTishenAndIOS())
        {
            insXianShiMiaoSha2UI.gameObject.SetActive(false);
        }
    }
    
    /// <summary>
    /// 初始化BottomRoot的UI
    /// </summary>
    void InitBottom()
    {
        // Clones the bottom widgets under keys 184, 185, 186, 199, 324, 359 and 402. The find-way
        // widget starts inactive until ShowAutoFindWay runs. The marriage widget is cloned from
        // the m_Center_MarryUI prefab but lives under the bottom root, so it is looked up with
        // Type_Bottom. The pre-activity instance gets three logic components.
        GameObject chatPlane = NGUITools.AddChild(m_BottomRoot, m_Bottom_ChatUI);
        ResetObjName(chatPlane);
        CheckAndAddComp<MainChatUILogic>(chatPlane, true);
        m_BottomDict.Add(184, chatPlane);

        GameObject playerExp = NGUITools.AddChild(m_BottomRoot, m_Bottom_PlayerExpUI);
        ResetObjName(playerExp);
        CheckAndAddComp<PlayerExpLogic>(playerExp, true);
        m_BottomDict.Add(185, playerExp);

        GameObject systemNotice = NGUITools.AddChild(m_BottomRoot, m_Bottom_SystemNoticeUI);
        CheckAndAddComp<SystemNoticeLogic>(systemNotice, true);
        ResetObjName(systemNotice);
        m_BottomDict.Add(186, systemNotice);

        GameObject autoFindWayLogic = NGUITools.AddChild(m_BottomRoot, m_Bottom_AutoFindWayUI);
        ResetObjName(autoFindWayLogic);
        CheckAndAddComp<AutoFindWayLogic>(autoFindWayLogic, true);
        autoFindWayLogic.SetActive(false);
        m_BottomDict.Add(199, autoFindWayLogic);

        GameObject autoCombat = NGUITools.AddChild(m_BottomRoot, m_bottom_AutoCombat);
        ResetObjName(autoCombat);
        CheckAndAddComp<ShowExpLogic>(autoCombat, true);
        m_BottomDict.Add(324, autoCombat);

        GameObject preActivity = NGUITools.AddChild(m_BottomRoot, m_Bottom_PreActivityUI);
        CheckAndAddComp<GuildZhaoJiLogic>(preActivity, true);
        CheckAndAddComp<LimitActivityLogic>(preActivity, true);
        CheckAndAddComp<BossFirstKillLike>(preActivity, true);
        ResetObjName(preActivity);
        m_BottomDict.Add(359, preActivity);

        GameObject marryScene = NGUITools.AddChild(m_BottomRoot, m_Center_MarryUI);
        CheckAndAddComp<CenterMarryUI>(marryScene, true);
        ResetObjName(marryScene);
        m_BottomDict.Add(402, marryScene);
    }

    /// <summary>
    /// Puts the first child back at zero and activates the find-way widget. The close handler parks
    /// that child and deactivates the widget.
    /// </summary>
    void ShowAutoFindWay()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_Bottom, 199);
        if (rootLogic != null)
        {
            rootLogic.transform.GetChild(0).localPosition = Vector3.zero;
            rootLogic.SetActive(true);
        }
    }

    void CloseAutoFindWay()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_Bottom, 199);
        if (rootLogic != null)
        {
            rootLogic.transform.GetChild(0).localPosition = m_ClosePos;
            rootLogic.SetActive(false);
        }
    }

    /// <summary>
    /// 显示婚礼
    /// </summary>
    public void UpdateMarryUI()
    {
        // When RunningScene is 116, activates and initialises the marriage widget and hides the
        // take-off button. In any other scene it parks and hides the widget. Within the 116
        // branch, the first child is activated and the position event fired before InItPanel, and
        // InitCenterMarryPos runs only after the root is active.
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_Bottom, 402);

        if (rootLogic != null)
        {
            if (GameManager.gameManager.RunningScene == 116)
            {
                rootLogic.transform.GetChild(0).gameObject.SetActive(true);
                CEventManager.Instance.FireEvent(EEventType.Event_ChangeJingXiXianGouYPos);
                CheckAndAddComp<CenterMarryUI>(rootLogic, true).InItPanel(); 
                rootLogic.transform.GetChild(0).localPosition = Vector3.zero;
                rootLogic.SetActive(true);
                CheckAndAddComp<CenterMarryUI>(rootLogic, true).InitCenterMarryPos();
                CloseFlyTakeOff();
            }
            else
            {
                rootLogic.transform.GetChild(0).localPosition = m_ClosePos;
                rootLogic.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 初始化BottomLeftRoot下的UI
    /// </summary>
    void InitBottomLeft()
    {
        // Registers keys 187, 188, 215 and 205. The joystick instance gets no logic component
        // here. Key 215 is moved as a whole by ShowFlyTakeOff and CloseFlyTakeOff, unlike most
        // widgets, where only the first child is moved.
        GameObject joyStickUI = NGUITools.AddChild(m_BottomLeftRoot, m_BottomLeft_JoyStickUI);
        ResetObjName(joyStickUI);
        m_BottomLeftDict.Add(187, joyStickUI);    

        GameObject rideUI = NGUITools.AddChild(m_BottomLeftRoot, m_BottomLeft_Ride);
        ResetObjName(rideUI);
        CheckAndAddComp<RideUILogic>(rideUI, true);
        m_BottomLeftDict.Add(188, rideUI);

        GameObject flyTakeOffUI = NGUITools.AddChild(m_BottomLeftRoot, m_BottomLeft_FlyTakeOff);
        ResetObjName(flyTakeOffUI);
        CheckAndAddComp<FlyTakeOffLogic>(flyTakeOffUI, true);
        m_BottomLeftDict.Add(215, flyTakeOffUI);

        GameObject phoneInfoUI = NGUITools.AddChild(m_BottomLeftRoot, m_BottomLeft_PhoneInfoUI);
        ResetObjName(phoneInfoUI);
        CheckAndAddComp<PhoneInfoLogic>(phoneInfoUI, true);
        m_BottomLeftDict.Add(205, phoneInfoUI);
    }

    /// <summary>
    /// Moves the take-off widget back to zero and fires the land-UI event, except when RunningScene
    /// is 55, where it stays where it was. It never activates the object.
    /// </summary>
    void ShowFlyTakeOff()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215);
        if (rootLogic != null)
        {
            if (GameManager.gameManager.RunningScene != 55)
            {
                rootLogic.transform.localPosition = Vector3.zero;
                CEventManager.Instance.FireEvent(EEventType.Event_FlyShowLandUI);
            }
        }
    }

    /// <summary>
    /// Parks the widget at m_ClosePos without deactivating it.
    /// </summary>
    void CloseFlyTakeOff()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215);
        if (rootLogic != null)
        {
            rootLogic.transform.localPosition = m_ClosePos;
        }
    }

    

    /// <summary>
    /// 初始化BottomRightRoot下的UI
    /// </summary>
    void InitBottomRight()
    {
        // Registers the flight root (189), the skill root (190) and the notice container (583).
        // The auto-equip (91) and boss-attention (240) entries are children of the notice
        // container, found by name and registered only if present. If they are missing, their Show
        // and Close handlers find no key and do nothing.
        GameObject flyUIRootObj = NGUITools.AddChild(m_BottomRightRoot, m_BottomRight_FlyUI);
        ResetObjName(flyUIRootObj);
        CheckAndAddComp<FlyRootLogic>(flyUIRootObj, true);
        m_BottomRightDict.Add(189, flyUIRootObj);

        GameObject skillRootObj = NGUITools.AddChild(m_BottomRightRoot, m_BottomRight_SkillUI);
        ResetObjName(skillRootObj);
        CheckAndAddComp<SkillBarLogic>(skillRootObj, true);
        CheckAndAddComp<BottomRightMenuLogic>(skillRootObj, true);
        m_BottomRightDict.Add(190, skillRootObj);
        
        GameObject noticeObj = NGUITools.AddChild(m_BottomRightRoot, m_BottomRight_Notice);
        ResetObjName(noticeObj);
        m_BottomRightDict.Add(583, noticeObj);
        Transform autoEquipTrans = noticeObj.transform.Find("AutoEquipUI");
        if (autoEquipTrans != null)
        {
            CheckAndAddComp<AutoEquipLogic>(autoEquipTrans.gameObject, true);
            m_BottomRightDict.Add(91, autoEquipTrans.gameObject);
        }
        autoEquipTrans = noticeObj.transform.Find("BossAttentionUI");
        if (autoEquipTrans != null)
        {
            CheckAndAddComp<WorldBossAttentionUILogic>(autoEquipTrans.gameObject, true);
            m_BottomRightDict.Add(240, autoEquipTrans.gameObject);
        }
    }

    /// <summary>
    /// Plays the flight root's tween in reverse from its start. PlayReverse sets the direction, and
    /// ResetToBeginning then snaps to the start of that reverse run (NGUI samples factor 1 when the
    /// direction is negative), so the panel always animates over its full path. If the player is
    /// not flying, the root is closed instead.
    /// </summary>
    void ShowFlyRoot()
    {
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 189);
            if (rootLogic != null)
            {
                //向右下播放tween
                TweenPosition twPos = rootLogic.GetComponent<TweenPosition>();
                if (twPos != null)
                {
                    twPos.PlayReverse();
                    twPos.ResetToBeginning();
                }

                CEventManager.Instance.FireEvent(EEventType.Event_FlyShowSkyUI);
            }
        }
        else
        {
            CloseFlyRoot();
        }

    }

    /// <summary>
    /// Disables the tween first so it cannot overwrite the position, then places the root at x =
    /// 400. If the root has no TweenPosition, nothing moves.
    /// </summary>
    void CloseFlyRoot()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 189);
        if (rootLogic != null)
        {
            TweenPosition twPos = rootLogic.GetComponent<TweenPosition>();
            if (twPos != null)
            {
                twPos.enabled = false;
                rootLogic.transform.localPosition = new Vector3(400, 0, 0);
            }
        }
    }

    /// <summary>
    /// Turns the skill-menu shadow effect on, then plays the skill tab's tween forward from its
    /// start. If key 190 is missing, it returns after firing the event.
    /// </summary>
    void ShowSkillRoot()
    {
        //控制技能显示阴影效果
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, true);
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190);
        if (rootLogic == null)
        {
            return;
        }
        GameObject skillTabObj = rootLogic.transform.GetChild(0).gameObject;
        TweenPosition twPos = skillTabObj.GetComponent<TweenPosition>();
        if (twPos != null)
        {
            twPos.ResetToBeginning();
            twPos.PlayForward(); 
        }
    }

    /// <summary>
    /// Turns the shadow effect off and plays the skill tab's tween in reverse. ResetToBeginning
    /// runs first only when the sampled value differs from the tween's from position.
    /// </summary>
    void CloseSkillRoot()
    {
        //控制技能显示阴影效果
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, false);
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190);
        if (rootLogic != null)
        {
            GameObject skillTabObj = rootLogic.transform.GetChild(0).gameObject;
            TweenPosition twPos = skillTabObj.GetComponent<TweenPosition>();
            if (twPos != null)
            {
                if (twPos.value != twPos.from)
                {
                    twPos.ResetToBeginning();
                }
                twPos.PlayReverse();
            }
        }
    }

    /// <summary>
    /// Also the finish callback of the bottom-right restore tween, set in ResetSpecialForMainUI. It
    /// shows the panel only while IsMainUIShowing is true. It then restarts the child's scale and
    /// alpha tweens from the start, moves the panel to zero, activates it and fires the init event.
    /// The first child must carry both TweenScale and TweenAlpha, or this throws.
    /// </summary>
    void ShowAutoEquip()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 91);
        if (rootLogic == null)
        {
            return;
        }
        if (IsMainUIShowing())
        {
            Transform childTrans = rootLogic.transform.GetChild(0);
            childTrans.GetComponent<TweenScale>().enabled = true;
            childTrans.GetComponent<TweenScale>().ResetToBeginning();
            childTrans.GetComponent<TweenScale>().PlayForward();
            childTrans.GetComponent<TweenAlpha>().enabled = true;
            childTrans.GetComponent<TweenAlpha>().ResetToBeginning();
            childTrans.GetComponent<TweenAlpha>().PlayForward();

            rootLogic.transform.localPosition = Vector3.zero;
            rootLogic.SetActive(true);
            CheckAndAddComp<AutoEquipLogic>(rootLogic, true).ShowEffect();
            //通知新装备，按Vip等级开关
            CEventManager.Instance.FireEvent(EEventType.Event_InitAutoEquip);
        }
    }

    /// <summary>
    /// Stops both child tweens instead of reversing them, hides the effect, then parks and
    /// deactivates the panel. It runs whether or not the panel was showing.
    /// </summary>
    void CloseAutoEquip()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 91);
        if (rootLogic != null)
        {
            Transform childTrans = rootLogic.transform.GetChild(0);
            childTrans.GetComponent<TweenScale>().enabled = false;
            childTrans.GetComponent<TweenAlpha>().enabled = false;
            CheckAndAddComp<AutoEquipLogic>(rootLogic, true).HideEffect();
            rootLogic.transform.localPosition = m_ClosePos;
            rootLogic.SetActive(false);
        }
    }

    /// <summary>
    /// Uses the same visibility check as ShowAutoEquip. While a layout has moved key 206 away from
    /// zero, the panel stays closed.
    /// </summary>
    void ShowBossAttention()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 240);
        if (rootLogic == null)
        {
            return;
        }
        if (IsMainUIShowing())
        {
            rootLogic.transform.localPosition = Vector3.zero;
            rootLogic.SetActive(true);
            CEventManager.Instance.FireEvent(EEventType.Event_InitBossAttention);
        }
    }

    void CloseBossAttention()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 240);
        if (rootLogic != null)
        {
            rootLogic.transform.localPosition = m_ClosePos;
            rootLogic.SetActive(false);
        }
    }

    /// <summary>
    /// 初始化Center下的UI
    /// </summary>
    void InitCenter()
    {
        // Registers keys 191, 193, 196, 307, 339, 475 and 453. The progress-bar instance is also
        // kept in m_progressBarGo so it can be moved to another parent. The cross-server widget
        // starts inactive at m_TopOut.
        GameObject collectItemObj = NGUITools.AddChild(m_CenterRoot, m_Center_CollectItemUI);
        ResetObjName(collectItemObj);
        CheckAndAddComp<GroupPointCollectLogic>(collectItemObj, true);
        m_CenterDict.Add(191, collectItemObj);

        GameObject eventQueueObj = NGUITools.AddChild(m_CenterRoot, m_Center_EventQueueUI);
        ResetObjName(eventQueueObj);
        CheckAndAddComp<EventQueueUILogic>(eventQueueObj, true);
        m_CenterDict.Add(193, eventQueueObj);

        m_progressBarGo = NGUITools.AddChild(m_CenterRoot, m_Center_ProgressBarUI);

        ResetObjName(m_progressBarGo);
        CheckAndAddComp<ProgressBarLogic>(m_progressBarGo, true);
        m_CenterDict.Add(196, m_progressBarGo);

        GameObject bottomMission = NGUITools.AddChild(m_CenterRoot, m_Bottom_MissionDesc);
        ResetObjName(bottomMission);
        CheckAndAddComp<MissionBottomDesc>(bottomMission, true);
        m_CenterDict.Add(307, bottomMission);

        GameObject npcPaoPao = NGUITools.AddChild(m_CenterRoot, m_Center_NpcPaoPao);
        ResetObjName(npcPaoPao);
        CheckAndAddComp<StroyPaoPaoLogic>(npcPaoPao, true);
        m_CenterDict.Add(339, npcPaoPao);

        GameObject PassiveSkillUI = NGUITools.AddChild(m_CenterRoot, m_Center_PassiveSkillUI);
        ResetObjName(PassiveSkillUI);
        CheckAndAddComp<PassiveSkillPanelLogic>(PassiveSkillUI, true);
        m_CenterDict.Add(475, PassiveSkillUI);


        GameObject kuaFuActivity = NGUITools.AddChild(m_CenterRoot, m_Center_KuaFuActivity);
        CheckAndAddComp<KuaFuActivityUILogic>(kuaFuActivity, true);
        ResetObjName(kuaFuActivity);
        m_CenterDict.Add(453, kuaFuActivity);
        kuaFuActivity.SetActive(false);
        kuaFuActivity.transform.localPosition = m_TopOut;

        // The four sub-panel tweens are found by path. A missing path makes Find return null, and
        // GetComponent throws.
        m_KuaFuActivityLeftTween = kuaFuActivity.transform.Find("Left/Tween").GetComponent<TweenPosition>();
        m_KuaFuActivityTopRightTween = kuaFuActivity.transform.Find("TopRight/Tween").GetComponent<TweenPosition>();
        m_KuaFuActivityBottomTween = kuaFuActivity.transform.Find("Bottom/Tween").GetComponent<TweenPosition>();
        m_KuaFuActivityBottomRightTween = kuaFuActivity.transform.Find("BottomRight/Tween").GetComponent<TweenPosition>();
    }
    
    #region MainUI集合动画

    /// <summary>
    /// 黑色渐变
    /// </summary>
    void MainUIMaskFaceOut(Action vAction)
    {
        // Event handler that fades the whole panel to transparent and then runs vAction. vAction
        // must be non-null, because it is invoked unconditionally.
        AddAndProcessCoroutine(MaskFaceOutIEnumerator(vAction));
    }

    /// <summary>
    /// Lowers alpha by m_CloseDuration (0.1) after each frame end and clamps at 0, so a fully
    /// opaque panel fades out in about 10 frames. Update sees each step and forwards it to the
    /// effect settings. The callback runs only after alpha reaches 0.
    /// </summary>
    IEnumerator MaskFaceOutIEnumerator(Action vAction)
    {
        while (m_Panel.alpha > 0f)
        {
            yield return new WaitForEndOfFrame();
            m_Panel.alpha -= m_CloseDuration;
            if (m_Panel.alpha < 0f)
            {
                m_Panel.alpha = 0f;
            }
        }
        vAction.Invoke();
    }

    /// <summary>
    /// 渐变显示
    /// </summary>
    void MainUIMaskFaceIn()
    {
        // Both this handler and OnShowLoadingFaceOut lead to the same fade-in coroutine.
        OnShowLoadingFaceOut();
    }

    void OnShowLoadingFaceOut()
    {
        AddAndProcessCoroutine(MaskIEnumerator());
    }

    /// <summary>
    /// Raises alpha by 0.1 per frame until it reaches 1 (clamped), then closes the mission UI and,
    /// after another 0.1 s, fires the minimap-tip event. If the panel is already opaque, the loop
    /// is skipped and the follow-up steps run at once.
    /// </summary>
    IEnumerator MaskIEnumerator()
    {
        while (m_Panel.alpha < 1f)
        {
            yield return new WaitForEndOfFrame();
            m_Panel.alpha += m_CloseDuration;
            if (m_Panel.alpha > 1f)
            {
                m_Panel.alpha = 1f;
            }
        }

        //切换场景前关闭任务界面
        UIManager.CloseUI((int)EUIID.UI_MissionSM, true);
        AddAndProcessCoroutine(WarmPvpScene());
    }

    IEnumerator WarmPvpScene()
    {
        yield return new WaitForSeconds(m_CloseDuration);
        CEventManager.Instance.FireEvent(EEventType.Event_InitMiniMapTip);
    }

    /// <summary>
    /// 显示事件队列
    /// </summary>
    void ShowEventQueue()
    {
        // The centre show and close helpers work on the instance root itself. Showing moves it to
        // zero and activates it. Closing moves it to m_ClosePos and deactivates it. SetActive is
        // called only when the state actually changes.
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_Center, 193);
        if (rootLogic != null)
        {
            rootLogic.transform.localPosition = Vector3.zero;
            if (!rootLogic.activeSelf)
            {
                rootLogic.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 关闭事件队列
    /// </summary>
    void CloseEventQueue()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_Center, 193);
        if (rootLogic != null)
        {
            rootLogic.transform.localPosition = m_ClosePos;
            if (rootLogic.activeSelf)
            {
                rootLogic.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 显示npc冒泡
    /// </summary>
    void ShowNpcPaoPao()
    {
        // Same show pattern for the key 339 widget. Its close handler is also registered on the
        // event bus.
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_Center, 339);
        if (rootLogic != null)
        {
            rootLogic.transform.localPosition = Vector3.zero;
            if (!rootLogic.activeSelf)
            {
                rootLogic.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 关闭npc冒泡
    /// </summary>
    void CloseNpcPaoPao()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_Center, 339);
        if (rootLogic != null)
        {
            rootLogic.transform.localPosition = m_ClosePos;
            if (rootLogic.activeSelf)
            {
                rootLogic.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 显示底部感叹号
    /// </summary>
    void ShowBottomMission()
    {
        // Same show pattern for the key 307 widget.
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_Center, 307);
        if (rootLogic != null)
        {
            rootLogic.transform.localPosition = Vector3.zero;
            if (!rootLogic.activeSelf)
            {
                rootLogic.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 关闭底部感叹号
    /// </summary>
    void CloseBottomMission()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_Center, 307);
        if (rootLogic != null)
        {
            rootLogic.transform.localPosition = m_ClosePos;
            if (rootLogic.activeSelf)
            {
                rootLogic.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 被动技能
    /// </summary>
    void ShowPassiveSkillPanel()
    {
        // For the passive-skill panel, activation goes through
        // PassiveSkillPanelLogic.SetRootObjActive instead of SetActive, and only when the instance
        // is inactive.
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_Center, 475);
        if (rootLogic != null)
        {
            rootLogic.transform.localPosition = Vector3.zero;
            if (!rootLogic.activeSelf)
            {
                CheckAndAddComp<PassiveSkillPanelLogic>(rootLogic, true).SetRootObjActive(true);
            }
        }
    }

    /// <summary>
    /// Parks the instance, then asks its logic component to deactivate it if it is active.
    /// </summary>
    void ClosePassiveSkillPanel()
    {
        GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.Type_Center, 475);
        if (rootLogic != null)
        {
            rootLogic.transform.localPosition = m_ClosePos;
            if (rootLogic.activeSelf)
            {
                CheckAndAddComp<PassiveSkillPanelLogic>(rootLogic, true).SetRootObjActive(false);
            }
        }
    }

    /// <summary>
    /// 死亡直接关闭UI的动画
    /// </summary>
    void MoveUIByDead()
    {
        // Hides the HUD at once when the player is dead at startup. It follows
        // MoveSpecialForMainUI but skips the m_bIsClose guard, keeps each tween's current
        // duration, and does not close the main chat or move the cross-server sub-panels.
        CEventManager.Instance.FireEvent(EEventType.Event_OpenSkillEffectRoot, false);
        m_bIsTweenEnd = false;
        m_bIsClose = true;
        //禁用头部的alpha
        TweenAlpha[] twAlpha = this.gameObject.GetComponents<TweenAlpha>();
        // GetComponents returns the TweenAlpha components in component order. Index 0 is played
        // when hiding and index 1 when restoring, so this object needs both, in that order.
        twAlpha[0].enabled = true;
        twAlpha[0].ResetToBeginning();
        twAlpha[0].PlayForward();
        //头部播放移动动画
        m_TopTweenPosition.enabled = true;
        m_TopTweenPosition.PlayForward();

        m_TopRightTweenPosition.enabled = true;
        m_TopRightTweenPosition.PlayForward();

        m_TopLeftTweenPosition.enabled = true;
        m_TopLeftTweenPosition.PlayForward();

        m_BottomTweenPosition.enabled = true;
        m_BottomTweenPosition.PlayForward();

        m_BottomLeftTweenPosition.enabled = true;
        m_BottomLeftTweenPosition.PlayForward();

        m_BottomRightTweenPosition.enabled = true;
        m_BottomRightTweenPosition.PlayForward();
        // Clearing the bottom-right tween's finish callbacks stops a ShowAutoEquip left over from
        // an earlier restore from firing at the end of this hide.
        m_BottomRightTweenPosition.onFinished.Clear();

        m_LeftTweenPostion.enabled = true;
        m_LeftTweenPostion.PlayForward();

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect, false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseProgresSlider);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChatWindowControl, false);

        // The pop-up joystick is a separate UI and not a child of these roots, so it is parked
        // directly when it exists.
        if (UIManager.GetUIByUIInfo((int)EUIID.UI_PopJoyStickRoot) != null)
        {
            UIManager.GetUIByUIInfo((int)EUIID.UI_PopJoyStickRoot).transform.localPosition = m_ClosePos;
        }
    }

    /// <summary>
    /// true moves the progress bar under the UI root. false returns it under the centre root and
    /// resets its local position to zero. Each move happens only when the parent actually changes.
    /// Setting Transform.parent keeps the world position. The SetActive(false)/SetActive(true) pair
    /// makes the bar's components run OnDisable and OnEnable again after the move.
    /// </summary>
    void DisposeProgressBarIsShow(bool isShow)
    {
        if (isShow)
        {
            // When no UI root is available, the bar stays where it is.
            Transform renderUIRoot = UIManager.Instance().GetUIRootTransform();
            if (renderUIRoot != null)
            {
                if (m_progressBarGo.transform.parent != renderUIRoot)
                {
                    m_progressBarGo.transform.parent = renderUIRoot;
                    m_progressBarGo.SetActive(false);
                    m_progressBarGo.SetActive(true);
                }
            }
        }
        else
        {
            if (m_progressBarGo.transform.parent != m_CenterRoot.transform)
            {
                m_progressBarGo.transform.parent = m_CenterRoot.transform;
                 m_progressBarGo.transform.localPosition = Vector3.zero;
                m_progressBarGo.SetActive(false);
                m_progressBarGo.SetActive(true);
            }
        }
    }

    /// <summary>
    /// MainUI主界面UI黑屏
    /// </summary>
    void MoveSpecialForMainUI()
    {
        // Event handler that hides the HUD. The m_bIsClose guard makes a repeated hide do nothing.
        // It disables skill effects, plays the hide alpha tween and plays every group tween
        // forward over 0.1 s. It closes the floating widgets, sends close events for menu effects,
        // progress slider, main chat and chat window, parks the pop-up joystick, and slides out
        // the cross-server sub-panels when that widget is active.
        if (m_bIsClose)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_OpenSkillEffectRoot, false);
        m_bIsTweenEnd = false;
        m_bIsClose = true;
        //禁用头部的alpha
        TweenAlpha[] twAlpha = this.gameObject.GetComponents<TweenAlpha>();
        twAlpha[0].enabled = true;
        twAlpha[0].ResetToBeginning();
        twAlpha[0].PlayForward();
        //头部播放移动动画
        m_TopTweenPosition.enabled = true;
        // The duration is set on every call, because the timed hides and the restore path store
        // their own durations on these same tweens.
        m_TopTweenPosition.duration = m_CloseDuration;
        m_TopTweenPosition.PlayForward();

        m_TopRightTweenPosition.enabled = true;
        m_TopRightTweenPosition.duration = m_CloseDuration;
        m_TopRightTweenPosition.PlayForward();

        m_TopLeftTweenPosition.enabled = true;
        m_TopLeftTweenPosition.duration = m_CloseDuration;
        m_TopLeftTweenPosition.PlayForward();

        m_BottomTweenPosition.enabled = true;
        m_BottomTweenPosition.duration = m_CloseDuration;
        m_BottomTweenPosition.PlayForward();

        m_BottomLeftTweenPosition.enabled = true;
        m_BottomLeftTweenPosition.duration = m_CloseDuration;
        m_BottomLeftTweenPosition.PlayForward();

        m_BottomRightTweenPosition.onFinished.Clear();
        m_BottomRightTweenPosition.enabled = true;
        m_BottomRightTweenPosition.duration = m_CloseDuration;
        m_BottomRightTweenPosition.PlayForward();

        m_LeftTweenPostion.enabled = true;
        m_LeftTweenPostion.duration = m_CloseDuration;
        m_LeftTweenPostion.PlayForward();

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect, false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseProgresSlider);
        CEventManager.Instance.FireEvent(EEventType.Event_OnMainChatClose);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChatWindowControl, false);

        if (UIManager.GetUIByUIInfo((int)EUIID.UI_PopJoyStickRoot) != null)
        {
            UIManager.GetUIByUIInfo((int)EUIID.UI_PopJoyStickRoot).transform.localPosition = m_ClosePos;
        }

        // activeSelf is checked so that a hidden cross-server widget's sub-panels are not
        // animated. ResetSpecialForMainUI checks the same condition before reversing them.
        GameObject kuaFuActivity = GetObjByAnchor(EMainUIAchorType.Type_Center, 453);

        if (kuaFuActivity != null && kuaFuActivity.activeSelf)
        {
            m_KuaFuActivityLeftTween.PlayForward();
            m_KuaFuActivityTopRightTween.PlayForward();
            m_KuaFuActivityBottomTween.PlayForward();
            m_KuaFuActivityBottomRightTween.PlayForward();
        }
    }

    /// <summary>
    /// Only reconfigures the hide alpha tween to linear easing over 0.1 s. It starts nothing, so
    /// the next hide that plays index 0 uses these settings unless MoveSpecialForMainUI_CopyScene
    /// sets its own.
    /// </summary>
    void OnDestinyCopySceneCollectEnd()
    {
        //禁用头部的alpha
        TweenAlpha[] twAlpha = this.gameObject.GetComponents<TweenAlpha>();
        twAlpha[0].method = UITweener.Method.Linear;
        twAlpha[0].duration = m_CloseDuration;
    }

    /// <summary>
    /// Timed hide for the copy-scene event. time is in milliseconds, so 1500 becomes 1.5 s. Unlike
    /// MoveSpecialForMainUI(int), it also gives up when the panel is partly faded, the current
    /// scene is a destiny copy scene and the player's skill progress is running. It sets the alpha
    /// tween to linear easing with the same duration, and it leaves the cross-server sub-panels
    /// alone.
    /// </summary>
    void MoveSpecialForMainUI_CopyScene(int time)
    {
        if (m_bIsClose)
        {
            return;
        }

        // Only a panel alpha other than exactly 1 leads to the scene and skill checks. A fully
        // opaque HUD is always hidden.
        UIPanel mainUI = this.gameObject.GetComponent<UIPanel>();
        if (mainUI != null)
        {
            if (mainUI.alpha != 1f)
            {
                if (GameManager.gameManager.TheDestinyManager != null &&
                    GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
                {
                    if (Singleton<ObjManager>.Instance.MainPlayer != null && Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing)
                    {
                        return;
                    }
                }
            }
        }

        // Converts integer milliseconds to float seconds. A time of 0 gives zero-length tweens.
        float duTime = time / 1000f;
        CEventManager.Instance.FireEvent(EEventType.Event_OpenSkillEffectRoot, false);
        m_bIsTweenEnd = false;
        m_bIsClose = true;
        //禁用头部的alpha
        TweenAlpha[] twAlpha = this.gameObject.GetComponents<TweenAlpha>();
        twAlpha[0].method = UITweener.Method.Linear;
        twAlpha[0].duration = duTime;

        twAlpha[0].enabled = true;
        twAlpha[0].ResetToBeginning();
        twAlpha[0].PlayForward();
        //头部播放移动动画
        m_TopTweenPosition.enabled = true;
        m_TopTweenPosition.duration = duTime;
        m_TopTweenPosition.PlayForward();

        m_TopRightTweenPosition.enabled = true;
        m_TopRightTweenPosition.duration = duTime;
        m_TopRightTweenPosition.PlayForward();

        m_TopLeftTweenPosition.enabled = true;
        m_TopLeftTweenPosition.duration = duTime;
        m_TopLeftTweenPosition.PlayForward();

        m_BottomTweenPosition.enabled = true;
        m_BottomTweenPosition.duration = duTime;
        m_BottomTweenPosition.PlayForward();

        m_BottomLeftTweenPosition.enabled = true;
        m_BottomLeftTweenPosition.duration = duTime;
        m_BottomLeftTweenPosition.PlayForward();

        m_BottomRightTweenPosition.onFinished.Clear();
        m_BottomRightTweenPosition.enabled = true;
        m_BottomRightTweenPosition.duration = duTime;
        m_BottomRightTweenPosition.PlayForward();

        m_LeftTweenPostion.enabled = true;
        m_LeftTweenPostion.duration = duTime;
        m_LeftTweenPostion.PlayForward();

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect, false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseProgresSlider);
        CEventManager.Instance.FireEvent(EEventType.Event_OnMainChatClose);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChatWindowControl, false);

        if (UIManager.GetUIByUIInfo((int)EUIID.UI_PopJoyStickRoot) != null)
        {
            UIManager.GetUIByUIInfo((int)EUIID.UI_PopJoyStickRoot).transform.localPosition = m_ClosePos;
        }
    }

    /// <summary>
    /// Timed form of MoveSpecialForMainUI with the same steps, but each group tween takes time /
    /// 1000 seconds (250 becomes 0.25 s). The alpha tween keeps whatever duration it already has.
    /// </summary>
    void MoveSpecialForMainUI(int time)
    {
        if (m_bIsClose)
        {
            return;
        }

        float duTime = time / 1000f;
        CEventManager.Instance.FireEvent(EEventType.Event_OpenSkillEffectRoot, false);
        m_bIsTweenEnd = false;
        m_bIsClose = true;
        //禁用头部的alpha
        TweenAlpha[] twAlpha = this.gameObject.GetComponents<TweenAlpha>();
        twAlpha[0].enabled = true;
        twAlpha[0].ResetToBeginning();
        twAlpha[0].PlayForward();
        //头部播放移动动画
        m_TopTweenPosition.enabled = true;
        m_TopTweenPosition.duration = duTime;
        m_TopTweenPosition.PlayForward();

        m_TopRightTweenPosition.enabled = true;
        m_TopRightTweenPosition.duration = duTime;
        m_TopRightTweenPosition.PlayForward();

        m_TopLeftTweenPosition.enabled = true;
        m_TopLeftTweenPosition.duration = duTime;
        m_TopLeftTweenPosition.PlayForward();

        m_BottomTweenPosition.enabled = true;
        m_BottomTweenPosition.duration = duTime;
        m_BottomTweenPosition.PlayForward();

        m_BottomLeftTweenPosition.enabled = true;
        m_BottomLeftTweenPosition.duration = duTime;
        m_BottomLeftTweenPosition.PlayForward();

        m_BottomRightTweenPosition.onFinished.Clear();
        m_BottomRightTweenPosition.enabled = true;
        m_BottomRightTweenPosition.duration = duTime;
        m_BottomRightTweenPosition.PlayForward();

        m_LeftTweenPostion.enabled = true;
        m_LeftTweenPostion.duration = duTime;
        m_LeftTweenPostion.PlayForward();

        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect, false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseProgresSlider);
        CEventManager.Instance.FireEvent(EEventType.Event_OnMainChatClose);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChatWindowControl, false);

        if (UIManager.GetUIByUIInfo((int)EUIID.UI_PopJoyStickRoot) != null)
        {
            UIManager.GetUIByUIInfo((int)EUIID.UI_PopJoyStickRoot).transform.localPosition = m_ClosePos;
        }

        GameObject kuaFuActivity = GetObjByAnchor(EMainUIAchorType.Type_Center, 453);
        if (kuaFuActivity != null && kuaFuActivity.activeSelf)
        {
            m_KuaFuActivityLeftTween.PlayForward();
            m_KuaFuActivityTopRightTween.PlayForward();
            m_KuaFuActivityBottomTween.PlayForward();
            m_KuaFuActivityBottomRightTween.PlayForward();
        }
    }

    /// <summary>
    /// m_ShowDuration is a float, so this call binds to the float overload and restores over 0.4 s.
    /// </summary>
    void ResetSpecialForMainUI()
    {
        ResetSpecialForMainUI(m_ShowDuration);
    }

    /// <summary>
    /// Millisecond entry point: 400 becomes 0.4 s. The cast to float happens before the division,
    /// so fractional seconds are kept.
    /// </summary>
    void ResetSpecialForMainUI(int time)
    {
        ResetSpecialForMainUI((float)time / 1000);
    }

    /// <summary>
    /// Restores a hidden HUD. Nothing happens when GameManager.IsShowMain is false or the HUD is
    /// not closed. The restore is also skipped while a destiny copy-scene skill progress is
    /// running. Otherwise it clears m_bIsClose, plays the restore alpha tween (index 1), updates
    /// anchors if the orientation changed, plays every group tween in reverse over dTime, and shows
    /// the floating widgets again unless the cross-server layout is up.
    /// </summary>
    void ResetSpecialForMainUI(float dTime)
    {
        if (!GameManager.IsShowMain) return;

        if (m_bIsClose == true)
        {
            if (GameManager.gameManager.TheDestinyManager != null &&
                GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
            {
                if (Singleton<ObjManager>.Instance.MainPlayer != null && Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing)
                {
                    return;
                }
            }


            CEventManager.Instance.FireEvent(EEventType.Event_OpenSkillEffectRoot, false);
            m_bIsTweenEnd = false;
            m_bIsClose = false;
            //恢复头部的alpha
            TweenAlpha[] twAlpha = this.gameObject.GetComponents<TweenAlpha>();
            twAlpha[1].enabled = true;
            twAlpha[1].ResetToBeginning();
            twAlpha[1].PlayForward();
           
            //头部播放移动动画
            ResetAnchor();
            // ResetAnchor above must run before these tweens start, because it may rewrite their
            // endpoints for a new orientation.
            m_TopTweenPosition.enabled = true;
            m_TopTweenPosition.duration = dTime;
            m_TopTweenPosition.PlayReverse();

            m_TopRightTweenPosition.enabled = true;
            m_TopRightTweenPosition.duration = dTime;
            m_TopRightTweenPosition.PlayReverse();

            m_TopLeftTweenPosition.enabled = true;
            m_TopLeftTweenPosition.duration = dTime;
            m_TopLeftTweenPosition.PlayReverse();

            m_BottomTweenPosition.enabled = true;
            m_BottomTweenPosition.duration = dTime;
            m_BottomTweenPosition.PlayReverse();

            m_BottomLeftTweenPosition.enabled = true;
            m_BottomLeftTweenPosition.duration = dTime;
            m_BottomLeftTweenPosition.PlayReverse();

            // Replaces any earlier callback, so ShowAutoEquip runs once, when the bottom-right
            // group finishes sliding back. Auto-equip is not among the widgets shown immediately
            // below. The hide paths clear this callback again.
            m_BottomRightTweenPosition.onFinished.Clear();
            m_BottomRightTweenPosition.SetOnFinished(ShowAutoEquip);
            m_BottomRightTweenPosition.enabled = true;
            m_BottomRightTweenPosition.duration = dTime;
            m_BottomRightTweenPosition.PlayReverse();

            m_LeftTweenPostion.enabled = true;
            m_LeftTweenPostion.duration = dTime;
            m_LeftTweenPostion.PlayReverse();

            if (!m_IsShowKuaFuUI)
            {
                // ShowBossAttention is still subject to IsMainUIShowing, so it stays closed while
                // a layout keeps key 206 away from zero.
                ShowBossAttention();
                ShowEventQueue();
                ShowBottomMission();
                ShowPassiveSkillPanel();
                ShowNpcPaoPao();
            }
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect, true);
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ChatWindowControl, true);
            // Brings the pop-up joystick back to zero, reversing the parking done by the hide
            // paths.
            if (UIManager.GetUIByUIInfo((int)EUIID.UI_PopJoyStickRoot) != null)
            {
                UIManager.GetUIByUIInfo((int)EUIID.UI_PopJoyStickRoot).transform.localPosition = Vector3.zero;
            }
            GameObject kuaFuActivity = GetObjByAnchor(EMainUIAchorType.Type_Center, 453);
            if (kuaFuActivity != null && kuaFuActivity.activeSelf)
            {
                m_KuaFuActivityLeftTween.PlayReverse();
                m_KuaFuActivityTopRightTween.PlayReverse();
                m_KuaFuActivityBottomTween.PlayReverse();
                m_KuaFuActivityBottomRightTween.PlayReverse();
            }
        }
    }

    #endregion

    #region 所有相关锚点逻辑

    /// <summary>
    /// Uses the player-info widget (top-left key 206) as the visibility test: a local position of
    /// exactly zero means the HUD is showing. Layouts that move it to (-1000, 0, 0) make this
    /// false. It throws if key 206 is not registered.
    /// </summary>
    private bool IsMainUIShowing()
    {
        if (GetObjByAnchor(EMainUIAchorType.Type_TopLeft, 206).transform.localPosition == Vector3.zero)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// When the PvPTaskChat function bit is off, it parks the mission list, main chat, minimap, top
    /// keys 200 and 201 and the whole centre root, and fires the main-chat close event.
    /// </summary>
    private void InitGreenHandUI()
    {
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)E_Function.PvPTaskChat))
        {
            GetObjByAnchor(EMainUIAchorType.Type_Left, 198).transform.localPosition = m_ClosePos;
            CEventManager.Instance.FireEvent(EEventType.Event_OnMainChatClose);
            GetObjByAnchor(EMainUIAchorType.Type_Bottom, 184).transform.localPosition = m_ClosePos;
            GetObjByAnchor(EMainUIAchorType.Type_TopRight, 207).transform.localPosition = m_ClosePos;
            GetObjByAnchor(EMainUIAchorType.Type_Top, 200).transform.localPosition = m_ClosePos;
            GetObjByAnchor(EMainUIAchorType.Type_Top, 201).transform.localPosition = m_ClosePos;
            m_CenterRoot.transform.localPosition = m_ClosePos;
        }
    }

    /// <summary>
    /// Returns the same widgets and the centre root to zero, without checking the function bit.
    /// </summary>
    private void ShowCommonUI()
    {
        GetObjByAnchor(EMainUIAchorType.Type_Left, 198).transform.localPosition = Vector3.zero;
        GetObjByAnchor(EMainUIAchorType.Type_Bottom, 184).transform.localPosition = Vector3.zero;
        GetObjByAnchor(EMainUIAchorType.Type_TopRight, 207).transform.localPosition = Vector3.zero;
        GetObjByAnchor(EMainUIAchorType.Type_Top, 200).transform.localPosition = Vector3.zero;
        GetObjByAnchor(EMainUIAchorType.Type_Top, 201).transform.localPosition = Vector3.zero;
        m_CenterRoot.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Switches to the ladder layout. Shared widgets move 1000 units past the edge their anchor
    /// faces (left, up or down), the floating widgets close, and the ladder target panel (356) is
    /// shown at zero. Every key looked up here must exist, because results are used without a null
    /// check. Moving key 206 also makes IsMainUIShowing false while this layout is active.
    /// </summary>
    private void ShowLadderMainUI()
    {
        //BottomLeft打底-关闭
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 205).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_TopLeft, 206).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 203).transform.localPosition = new Vector3(0, 1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 219).transform.localPosition = new Vector3(0, 1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_TopRight, 207).transform.localPosition = new Vector3(0, 1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 197).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 198).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 486).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 570).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 818).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 191).transform.localPosition = new Vector3(0, -1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 193).transform.localPosition = new Vector3(0, -1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 196).transform.localPosition = new Vector3(0, -1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 188).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Bottom, 184).transform.localPosition = new Vector3(0, -1000, 0);
        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CloseNpcPaoPao();
        //开启
        GameObject LadderTargetInfo = GetObjByAnchor(EMainUIAchorType.Type_Top, 356);
        LadderTargetInfo.transform.localPosition = Vector3.zero;
        LadderTargetInfo.SetActive(true);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillPanel);

        //如果飞行循环播放刷新SkillIcon，不需要判断有没有技能的特效，因为不管有没有特效，飞行都循环播放
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            // While flying, the flight root closes and the skill tab's tween plays forward from
            // its start: ResetToBeginning after PlayForward snaps it to the from end. Take-off is
            // shown last, but the early return for a missing key 190 skips it.
            CloseFlyRoot();

            //飞行左下角列 播放正向Tween
            //控制技能显示阴影效果
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, false);
            GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190);
            if (rootLogic == null)
            {
                return;
            }
            GameObject skillTabObj = rootLogic.transform.GetChild(0).gameObject;
            TweenPosition twPos = skillTabObj.GetComponent<TweenPosition>();
            if (twPos != null)
            {
                twPos.PlayForward();
                //更新ResetToBeginning，把Tween的位置更新为初始位置
                twPos.ResetToBeginning();
            }

            // The alpha tween is read from the skill root itself, while the position tween sits on
            // its first child.
            TweenAlpha twAlp = rootLogic.GetComponent<TweenAlpha>();
            if (twAlp != null)
            {
                twAlp.PlayForward();
                //更新ResetToBeginning，把Tween的位置更新为初始位置
                twAlp.ResetToBeginning();
            }

            ShowFlyTakeOff();
        }
    }

    /// <summary>
    /// 关闭巅峰赛主界面
    /// </summary>
    private void CloseChiJiMainUI()
    {
        //BottomLeft打底-开启
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 205).transform.localPosition = new Vector3(0, 0, 0);
        // Returns to zero the widgets moved by the ChiJi layout, except the take-off button, which
        // stays parked while flying. It shows the floating widgets again, parks and deactivates
        // top key 446, and resets the ChiJi fields and IsCanFly in the player data pool.
        GetObjByAnchor(EMainUIAchorType.Type_TopLeft, 206).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 203).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 219).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_TopRight, 207).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 197).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 198).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 486).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 570).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 818).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 191).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 193).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 196).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 188).transform.localPosition = new Vector3(0, 0, 0);

        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215).transform.localPosition = m_ClosePos;
        }
        else
        {
            GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215).transform.localPosition = new Vector3(0, 0, 0);
        }
        GetObjByAnchor(EMainUIAchorType.Type_Bottom, 184).transform.localPosition = new Vector3(0, 0, 0);
        ShowAutoEquip();
        ShowBossAttention();
        ShowEventQueue();
        ShowBottomMission();
        ShowPassiveSkillPanel();
        ShowNpcPaoPao();

        //关闭目标面板
        GameObject chijiTargetInfo = GetObjByAnchor(EMainUIAchorType.Type_Top, 446);
        chijiTargetInfo.transform.localPosition = m_TopOut;
        chijiTargetInfo.SetActive(false);

        GameManager.gameManager.PlayerDataPool.ChiJiNextQuanId = -1;
        GameManager.gameManager.PlayerDataPool.ChiJiNowQuanId = -1;
        GameManager.gameManager.PlayerDataPool.ChiJiPlayerList.Clear();
        GameManager.gameManager.PlayerDataPool.ChiJiQuanTime = -1;
        GameManager.gameManager.PlayerDataPool.ChiJiStageId = -1;
        GameManager.gameManager.PlayerDataPool.IsChiJiZhongDu = false;
        GameManager.gameManager.PlayerDataPool.IsCanFly = false;
        GameManager.gameManager.PlayerDataPool.ChiJiStageTime = 0;
    }

    /// <summary>
    /// 显示巅峰赛主界面
    /// </summary>
    private void ShowChiJiMainUI()
    {
        // ChiJi layout. Unlike the ladder layout, it keeps player info (206), the target-player
        // panel (203) and key 188 at zero and moves the rest off-screen. It then shows top key
        // 446. Its flying branch matches ShowLadderMainUI.
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 205).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_TopLeft, 206).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 203).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 219).transform.localPosition = new Vector3(0, 1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_TopRight, 207).transform.localPosition = new Vector3(0, 1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 197).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 198).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 486).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 570).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 818).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 191).transform.localPosition = new Vector3(0, -1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 193).transform.localPosition = new Vector3(0, -1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 196).transform.localPosition = new Vector3(0, -1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 188).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Bottom, 184).transform.localPosition = new Vector3(0, -1000, 0);
        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CloseNpcPaoPao();

        GameObject chijiTargetInfo = GetObjByAnchor(EMainUIAchorType.Type_Top, 446);
        chijiTargetInfo.transform.localPosition = Vector3.zero;
        chijiTargetInfo.SetActive(true);

        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            CloseFlyRoot();

            //飞行左下角列 播放正向Tween
            //控制技能显示阴影效果
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, false);
            GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190);
            if (rootLogic == null)
            {
                return;
            }
            GameObject skillTabObj = rootLogic.transform.GetChild(0).gameObject;
            TweenPosition twPos = skillTabObj.GetComponent<TweenPosition>();
            if (twPos != null)
            {
                twPos.PlayForward();
                //更新ResetToBeginning，把Tween的位置更新为初始位置
                twPos.ResetToBeginning();
            }

            TweenAlpha twAlp = rootLogic.GetComponent<TweenAlpha>();
            if (twAlp != null)
            {
                twAlp.PlayForward();
                //更新ResetToBeginning，把Tween的位置更新为初始位置
                twAlp.ResetToBeginning();
            }

            ShowFlyTakeOff();
        }
    }

    /// <summary>
    /// 关闭天梯主界面
    /// </summary>
    private void CloseLadderMainUI()
    {
        //BottomLeft打底-开启
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 205).transform.localPosition = new Vector3(0, 0, 0);
        // Reverses ShowLadderMainUI. Every moved widget returns to zero, except take-off, which is
        // parked while flying. Key 206 is back at zero before ShowAutoEquip and ShowBossAttention
        // run, which lets their IsMainUIShowing check pass, so this order must be kept. The ladder
        // panel is then parked at m_TopOut and deactivated.
        GetObjByAnchor(EMainUIAchorType.Type_TopLeft, 206).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 203).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 219).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_TopRight, 207).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 197).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 198).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 486).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 570).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 818).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 191).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 193).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 196).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 188).transform.localPosition = new Vector3(0, 0, 0);
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215).transform.localPosition = m_ClosePos;
        }
        else
        {
            GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215).transform.localPosition = new Vector3(0, 0, 0);
        }
        GetObjByAnchor(EMainUIAchorType.Type_Bottom, 184).transform.localPosition = new Vector3(0, 0, 0);
        ShowAutoEquip();
        ShowBossAttention();
        ShowEventQueue();
        ShowBottomMission();
        ShowPassiveSkillPanel();
        ShowNpcPaoPao();
        //关闭
        GameObject LadderTargetInfo = GetObjByAnchor(EMainUIAchorType.Type_Top, 356);
        LadderTargetInfo.transform.localPosition = m_TopOut;
        LadderTargetInfo.SetActive(false);
    }

    /// <summary>
    /// 跨服活动
    /// </summary>
    private void ShowKuaFuActivityMainUI()
    {
        // Cross-server layout. The flag is set first, so a restore during this layout keeps the
        // floating widgets hidden. Player info (206), the target-player panel (203) and key 205
        // stay in place. The others move off-screen together with the notice container (583, up)
        // and the pre-activity widget (359, down). Then the cross-server widget (453) is shown and
        // the skill-panel and open events fire.
        m_IsShowKuaFuUI = true;
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 205).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_TopLeft, 206).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 203).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 219).transform.localPosition = new Vector3(0, 1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_TopRight, 207).transform.localPosition = new Vector3(0, 1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 197).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 198).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 486).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 570).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 818).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 191).transform.localPosition = new Vector3(0, -1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 193).transform.localPosition = new Vector3(0, -1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 196).transform.localPosition = new Vector3(0, -1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 188).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Bottom, 184).transform.localPosition = new Vector3(0, -1000, 0);
        GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 583).transform.localPosition = new Vector3(0, 1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Bottom, 359).transform.localPosition = new Vector3(0, -1000, 0);
        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CloseNpcPaoPao();

        //开启
        GameObject KuaFuActivity = GetObjByAnchor(EMainUIAchorType.Type_Center, 453);
        KuaFuActivity.transform.localPosition = Vector3.zero;
        KuaFuActivity.SetActive(true);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_OpenKuaFuUI);
        //如果飞行循环播放刷新SkillIcon，不需要判断有没有技能的特效，因为不管有没有特效，飞行都循环播放
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            CloseFlyRoot();

            //飞行左下角列 播放正向Tween
            //控制技能显示阴影效果
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, false);
            GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190);
            if (rootLogic == null)
            {
                return;
            }
            GameObject skillTabObj = rootLogic.transform.GetChild(0).gameObject;
            TweenPosition twPos = skillTabObj.GetComponent<TweenPosition>();
            if (twPos != null)
            {
                twPos.PlayForward();
                //更新ResetToBeginning，把Tween的位置更新为初始位置
                twPos.ResetToBeginning();
            }

            TweenAlpha twAlp = rootLogic.GetComponent<TweenAlpha>();
            if (twAlp != null)
            {
                twAlp.PlayForward();
                //更新ResetToBeginning，把Tween的位置更新为初始位置
                twAlp.ResetToBeginning();
            }

            ShowFlyTakeOff();
        }
    }

    /// <summary>
    /// 关闭跨服活动
    /// </summary>
    private void CloseKuaFuActivityMainUI()
    {
        // Clears the flag and returns every widget moved by the cross-server layout to zero,
        // including 583 and 359. As in CloseLadderMainUI, key 206 is back at zero before
        // ShowAutoEquip runs. The cross-server widget is then parked at m_TopOut, deactivated, and
        // the close event is fired.
        m_IsShowKuaFuUI = false;
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 205).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_TopLeft, 206).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 203).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 219).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_TopRight, 207).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 197).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 198).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 486).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 570).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 818).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 191).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 193).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 196).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 188).transform.localPosition = new Vector3(0, 0, 0);
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215).transform.localPosition = m_ClosePos;
        }
        else
        {
            GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215).transform.localPosition = new Vector3(0, 0, 0);
        }
        GetObjByAnchor(EMainUIAchorType.Type_Bottom, 184).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 583).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Bottom, 359).transform.localPosition = new Vector3(0, 0, 0);
        ShowAutoEquip();
        ShowBossAttention();
        ShowEventQueue();
        ShowBottomMission();
        ShowPassiveSkillPanel();
        ShowNpcPaoPao();
        //关闭
        GameObject KuaFuActivity = GetObjByAnchor(EMainUIAchorType.Type_Center, 453);
        KuaFuActivity.transform.localPosition = m_TopOut;
        KuaFuActivity.SetActive(false);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseKuaFuUI);
    }

    #endregion

    /// <summary>
    /// Chooses between UIManager's close and show calls based on m_bIsShow. UIManager does the
    /// actual work.
    /// </summary>
    public void MainUIBtnOnClick()
    {
        bool curState = m_bIsShow;
        if (curState)
        {
            UIManager.CloseMainUI();
        }
        else
        {
            UIManager.ShowMainUI();
        }
    }
    #region 初始化离线挂机数值
    /// <summary>
    /// Queues a callback that shows UI_GJJK when the ActivateOffline function bit is set and
    /// OCMinutes / 60 is below 1. Integer division means 59 passes (59 / 60 = 0) and 60 fails (60 /
    /// 60 = 1). The UI opens only when AutoEquip later invokes the queued callback.
    /// </summary>
    private void InitOfflineOnHook()
    {
        int nOffLineMinutes = GameManager.Instance.PlayerDataPool.OCMinutes;
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)E_Function.ActivateOffline)
            && nOffLineMinutes/60 < 1)
        {
            GameManager.gameManager.PlayerDataPool.AutoEquip.AddOtherSpecialId((int)BaseItemId.RestorePromoteId, delegate ()
            {

                UIManager.ShowUI((int)EUIID.UI_GJJK);
            });
        }
    }
    #endregion

    #region dabao物品检测喜爱
    /// <summary>
    /// For each of the four ids, the backpack copy is preferred, and the equipped copy is checked
    /// only when the backpack has none. At most one copy per id reaches ShowShouHu. The ids are the
    /// same as those in m_ShouHuIds.
    /// </summary>
    private void InitShouHu()
    {
        int[] shouHuIds = new int[] { 110010043, 110010053, 110010063, 110010073 };
        CItem item_mp = null;
        for (int i = 0; i < shouHuIds.Length; i++)
        {
            item_mp = GetCItemById(shouHuIds[i], false);
            if (item_mp != null)
            {
                ShowShouHu(item_mp);
            }
            else
            {
                item_mp = GetCItemById(shouHuIds[i], true);
                if (item_mp != null)
                {
                    ShowShouHu(item_mp);
                }
            }
        }
    }

    /// <summary>
    /// Event-driven recheck that looks only at equipped copies of the m_ShouHuIds items. Backpack
    /// copies are considered only at startup.
    /// </summary>
    void RefreshShouHu()
    {
        CItem item = null;
        for (int i = 0; i < m_ShouHuIds.Length; i++)
        {
            item = GetCItemById(m_ShouHuIds[i], true);
            if (item != null)
            {
                ShowShouHu(item);
            }
        }
    }

    /// <summary>
    /// isEquiped selects the equip pack, otherwise the backpack. Either way the result is whatever
    /// GetItemByItemId returns for the id.
    /// </summary>
    private CItem GetCItemById(int id, bool isEquiped)
    {
        if (isEquiped)
        {
            return GameManager.gameManager.PlayerDataPool.EquipPack.GetItemByItemId(id);

        }
        else
        {
            return GameManager.gameManager.PlayerDataPool.BackPack.GetItemByItemId(id);
        }

    }

    /// <summary>
    /// Queues the ShouHu panel only for an existing, non-empty item for which IsShouHuTimeOut is
    /// true and CheckShowShouHu agrees. The panel opens with UpdateShouHuRenew as its callback and
    /// the item id as its parameter.
    /// </summary>
    private void ShowShouHu(CItem m_item)
    {
        if (m_item != null && m_item.ItemCount >= 1 && m_item.IsShouHuTimeOut() && CheckShowShouHu(m_item.ItemId))
        {
            // The lambda captures m_item, so the id is read when the queued callback runs.
            GameManager.gameManager.PlayerDataPool.AutoEquip.AddOtherSpecialId(m_item.ItemId, delegate ()
            {
                UIManager.ShowUI((int)EUIID.UI_ShouHuPanel, UpdateShouHuRenew, m_item.ItemId);
            });
        }
    }

    /// <summary>
    /// Ids come in fixed pairs (110010043 with 110010053, 110010063 with 110010073). Any other id
    /// returns false. The panel is allowed only if no copy of the id or its partner in the backpack
    /// or equip pack has IsShouHuTimeOut false. Example: for 110010043 with a 110010053 in the
    /// backpack that has not timed out, the result is false.
    /// </summary>
    private bool CheckShowShouHu(int nItemId)
    {
        int nSrcId = -1;

        if (nItemId == 110010043)
            nSrcId = 110010053;
        else if (nItemId == 110010053)
            nSrcId = 110010043;
        else if (nItemId == 110010063)
            nSrcId = 110010073;
        else if (nItemId == 110010073)
            nSrcId = 110010063;

        List<CItem> lstItem = new List<CItem>();
        lstItem.AddRange(GameManager.gameManager.PlayerDataPool.m_oBackPack.m_Items);
        lstItem.AddRange(GameManager.gameManager.PlayerDataPool.m_oEquipPack.m_Items);

        if (nSrcId == -1)
        {
            return false;
        }

        for (int i = 0; i < lstItem.Count; i++)
        {
            if (lstItem[i].ItemId == nSrcId || lstItem[i].ItemId == nItemId)
            {
                if (!lstItem[i].IsShouHuTimeOut())
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Panel callback. It ignores bSuccess and broadcasts a new CItem that carries only the id from
    /// param[0]. param[0] must be the boxed int passed to ShowUI, or the cast throws.
    /// </summary>
    private void UpdateShouHuRenew(bool bSuccess, object[] param)
    {
        CItem item = new CItem();
        item.ItemId = (int)param[0];

        CEventManager.Instance.FireEvent<CItem>(EEventType.Event_UpdateShouHuPanel, item);
    }

    #endregion

    /// <summary>
    /// Called from Update on each alpha change, so effects follow the HUD's fade.
    /// </summary>
    private void SetGlobalEffect(float fAlpha)
    {
        EffectSettingManager.Instance.MainUIEffectAlpha = fAlpha;
    }

    /// <summary>
    /// Scans from RepeatableMission1 up to but not including RepeatableMission30. At the first
    /// entry whose mission data % 100 is above 0, it queues OpenFindAwUI under id 107001201; the
    /// break limits this to one registration. For example, a value of 1203 gives 3 and triggers,
    /// while 1200 gives 0 and is skipped.
    /// </summary>
    private void InitFindAward()
    {
        for (int i = (int)EMissionDataId.EMDAP_RepeatableMission1; i < (int)EMissionDataId.EMDAP_RepeatableMission30; i++)
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)i) % 100 > 0)
            {
                GameManager.gameManager.PlayerDataPool.AutoEquip.AddOtherSpecialId(107001201, OpenFindAwUI);
                break;
            }
        }

    }

    /// <summary>
    /// Opens UI_OfflineReward. Its callback fires Event_SwitchFind.
    /// </summary>
    private void OpenFindAwUI()
    {
        UIManager.ShowUI((int)EUIID.UI_OfflineReward, (b,s)=> {
            CEventManager.Instance.FireEvent(EEventType.Event_SwitchFind);
        });
    }
    /// <summary>
    /// Gives other code access to the top-right anchor root.
    /// </summary>
    public GameObject GetTopRightRoot()
    {
        return m_TopRightRoot;
    }


    /// <summary>
    /// 离线竞技入口
    /// </summary>
    private void ShowOfflineCompetionMainUI()
    {
        //BottomLeft打底-关闭
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 205).transform.localPosition = new Vector3(-1000, 0, 0);
        // Offline-competition layout. It makes the same off-screen moves as ShowLadderMainUI, also
        // pushes the ladder panel (356) up, and then shows top key 851 at zero. Its flying branch
        // matches the ladder one, with the position tween read straight from the skill root's
        // first child.
        GetObjByAnchor(EMainUIAchorType.Type_TopLeft, 206).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 203).transform.localPosition = new Vector3(0, 1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 219).transform.localPosition = new Vector3(0, 1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_TopRight, 207).transform.localPosition = new Vector3(0, 1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 197).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 198).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 486).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 570).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 818).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 191).transform.localPosition = new Vector3(0, -1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 193).transform.localPosition = new Vector3(0, -1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 196).transform.localPosition = new Vector3(0, -1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 188).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215).transform.localPosition = new Vector3(-1000, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Bottom, 184).transform.localPosition = new Vector3(0, -1000, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 356).transform.localPosition = new Vector3(0, 1000, 0);
        CloseAutoEquip();
        CloseBossAttention();
        CloseEventQueue();
        CloseBottomMission();
        ClosePassiveSkillPanel();
        CloseNpcPaoPao();

        //开启
        GameObject OfflineCompetition = GetObjByAnchor(EMainUIAchorType.Type_Top, 851);
        OfflineCompetition.transform.localPosition = Vector3.zero;
        OfflineCompetition.SetActive(true);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowSkillPanel);

        //如果飞行循环播放刷新SkillIcon，不需要判断有没有技能的特效，因为不管有没有特效，飞行都循环播放
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            CloseFlyRoot();

            //飞行右下角列 播放正向Tween
            //控制技能显示阴影效果
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_ControlMenuEffect_Blood, false);
            GameObject rootLogic = GetObjByAnchor(EMainUIAchorType.TYpe_BottomRight, 190);
            if (rootLogic == null)
            {
                return;
            }
            TweenPosition twPos = rootLogic.transform.GetChild(0).GetComponent<TweenPosition>();
            if (twPos != null)
            {
                twPos.PlayForward();
                //更新ResetToBeginning，把Tween的位置更新为初始位置
                twPos.ResetToBeginning();
            }

            TweenAlpha twAlp = rootLogic.GetComponent<TweenAlpha>();
            if (twAlp != null)
            {
                twAlp.PlayForward();
                //更新ResetToBeginning，把Tween的位置更新为初始位置
                twAlp.ResetToBeginning();
            }

            ShowFlyTakeOff();
        }
    }

    /// <summary>
    /// 关闭离线竞技入口
    /// </summary>
    private void CloseOfflineCompetionMainUI()
    {
        // Returns every moved widget to zero, including the ladder panel 356, whose active state
        // is left as it is. Key 206 is restored before ShowAutoEquip and ShowBossAttention run.
        // The offline-competition panel is then parked at m_TopOut and deactivated.
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 205).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_TopLeft, 206).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 203).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 219).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_TopRight, 207).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 197).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 198).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 486).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 570).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Left, 818).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 191).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 193).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Center, 196).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 188).transform.localPosition = new Vector3(0, 0, 0);

        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {
            GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215).transform.localPosition = m_ClosePos;
        }
        else
        {
            GetObjByAnchor(EMainUIAchorType.Type_BottomLeft, 215).transform.localPosition = new Vector3(0, 0, 0);
        }
        GetObjByAnchor(EMainUIAchorType.Type_Bottom, 184).transform.localPosition = new Vector3(0, 0, 0);
        GetObjByAnchor(EMainUIAchorType.Type_Top, 356).transform.localPosition = new Vector3(0, 0, 0);
        ShowAutoEquip();
        ShowBossAttention();
        ShowEventQueue();
        ShowBottomMission();
        ShowPassiveSkillPanel();
        ShowNpcPaoPao();
        //关闭
        GameObject OfflineCompetition = GetObjByAnchor(EMainUIAchorType.Type_Top, 851);
        OfflineCompetition.transform.localPosition = m_TopOut;
        OfflineCompetition.SetActive(false);
    }
}
