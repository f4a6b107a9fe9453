/*
 * Owns the client's single GameManager object. Awake stores it in a static field, read through
 * Instance and gameManager, builds the feature managers and data holders, and applies startup
 * settings such as resolution scale and the shared preview render texture. Outside code then
 * drives it. InitGame adds the sound, auto-search, mission robot, power-saving and frame-check
 * objects. Each frame, UIUpdate, ObjUpdate and LateUpdate tick managers in a fixed order, with
 * most steps gated by UnityPlayerInvoke switches. BeforeChangeScene and OnSceneLoadEnd bracket a
 * scene switch, while BackToLogin stops message handling and calls Reset to replace the
 * per-session managers before loading the login scene. It also routes the Escape key, checks
 * copy-scene cooldowns from packed mission data and sets billboard text height by the kind of
 * object the text is bound to.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using UnityEngine;

using Games.LogicObj;
using GameFramework;
using Games.RoleData;
using Shark;
using Games.ItemData;
using common;
using Games.GlobeDefine;
using Games.Item;
using GameFramework.Source.Core.Log;
using Games.Func;


/// <summary>
/// Plain class with no base type, so Unity never calls Awake, LateUpdate or the OnApplication
/// methods on it by itself; they run only when the outside code that owns this object calls them.
/// </summary>
public class GameManager
{
  

    #region 公共变量
    public delegate void InitDataFinishDelegate();
    public delegate void LoadRawDataFinishDelegate(byte[] bytes); // 加载外部文件，读取完成后的回调函数

    /// <summary>
    /// Static and shared by all code; UIUpdate skips the red-point manager until this is true.
    /// </summary>
    public static bool IsFinishReadTables = false;
    /// <summary>
    /// 客户端表加载完毕
    /// </summary>
    public static bool IsFinishReadClientTables = false;

    public static bool IsFinishReadPreGameTables = false;

    public static bool IsFinishReadPublicTxt = false;

    public static UnityEngine.Shader m_ShaderForStealth;

    /// <summary>
    /// Static, so it outlives the GameManager object; Reset puts it back to false.
    /// </summary>
    public static bool FirstVipInvestRedPoint = false;

    /// <summary>
    /// Created and parented under the object passed to InitGame; stays null if the resource fails
    /// to load, which InitGame only logs.
    /// </summary>
    public static GameObject NpcRootPrefab = null;

    /// <summary>
    /// Handled the same way as NpcRootPrefab, from its own resource path.
    /// </summary>
    public static GameObject OtherPlayerRootPrefab = null;

    public static bool IsShowMain = true;

    public static int TipFrameCount = -1;

    public static bool PeiShiOpRedPoint = false;

    private bool m_bOnLineState = true;//负责引擎和客户端的消息的交互 离线 -- false 在线 -- true
    public float m_NPCRefreshTime = 0.05f;//NPC的更新时间间隔
    /// <summary>
    /// PlayerStateChange writes 1.4 back here directly, so a new default has to be changed in both
    /// places.
    /// </summary>
    private float m_CameraScale = 1.4f; // 镜头缩放默认设置为1.4倍
    /// <summary>
    /// Start turns this off on low-spec iOS devices; setting it only stores the value, with no side
    /// effect here.
    /// </summary>
    private bool m_bShowShadowProjector = true; // 是否开启影子投影

    public static bool IsDelayProcessMsg = false;

    private float _ButtonSoundVolume = 1f;

    /// <summary>
    /// The setter mirrors the value into GfxLogicBrige, so the bridge and this object agree as long
    /// as writes go through the property rather than the backing field; Awake writes 1 through it
    /// so the bridge starts with that value too.
    /// </summary>
    public float ButtonSoundVolume
    {
        get { return _ButtonSoundVolume; }
        set
        {
            _ButtonSoundVolume = value;
            GfxLogicBrige.Instance.ButtonSoundVolume = value;
        }
    }

    public bool m_bIsOpenMainChatUI;

    public float RebateRate;

    /// <summary>
    /// SetAutocombat keeps this flag and GfxLogicBrige.Instance.IsAutocombat in step, pushing to
    /// the bridge only when the value changes; Reset sets the field to false directly.
    /// </summary>
    public bool IsAutoCombat;
    #endregion

    #region GfxBridge.cs接口组件访问成员变量

    private SceneLogic m_SceneLogic = null;
    //变量ShowMainPlayerServerTrace用于控制主角后台轨迹是否显示，默认为不显示
    private bool m_bShowMainPlayerServerTrace = false;

    //是否向后台发送潘多拉处理信息
    private bool IsSendHouTaiMessage = false;

    #endregion

    /// <summary>
    /// Null until Awake runs; Instance and gameManager both return this same reference, and Awake
    /// on a second object would replace it.
    /// </summary>
    static GameManager m_sInstance = null;

    /// <summary>
    /// Replaced with a fresh scene object by Reset; ObjUpdate and LateUpdate skip their scene work
    /// while it is null, and ResetRenderTexture checks it before binding cameras.
    /// </summary>
    private Games.Scene.ActiveScene m_ActiveScene = null;

    /// <summary>
    /// Public field recreated by Reset; IsGuaJiOpen and IsCopySceneCD read mission data through it,
    /// so both need Awake to have run.
    /// </summary>
    public Shark.MissionManager MissionManager = null;

    // 好友管理
    private FriendManager m_FriendManager = null;

    // 公会管理
    private GuildManager m_GuildManager = null;

    // 问卷调查管理
    private QuestionManager m_QuestionManager = null;

    // 邮件管理
    private MailManager m_MailManager = null;

    // 组队管理
    public TeamManager m_TeamManager = null;

    // 拍卖行管理
    private AuctionManager m_AuctionManger = null;

    public EquipSetStoneManager m_EquioSetStoneManger = null;

    public EquipFusionManager m_EquipFusionManager = null;

    // 功能权限管理
    private FuncPerManager m_FuncPerManager = null;

    private AnalyzeManager m_AnalyzeManager = null;

    private MarryManager m_MarryManager = null;

    private ColorManager m_ColorManager = null;

    public UpAndRedPointManager m_UpAndRedPointManager = null;

    private FuncEventManager m_FuncEventManager = null;

    private RankManager m_RankManager = null;

    // 声音管理器
    public SoundManager m_SoundManager = null;

    //相机效果管理
    private CameraEffectManager m_CameraEffectManager = null;

    //影子投影管理
    private ProjectorManager m_ProjectorManager = null;

    private GuideManager m_GuideManager = null;

    private ChatManager m_ChatManager = null;

    private MessageTipManager m_MessageTipManager = null;

    public GameSettingManager m_GameSettingManager = null;

    private Shark.GroupPointManager m_GroupPointsManager = null;

    private AreaItemManager m_AreaItemManager = null;

    //使用缓存池中的数据实例
    public PlayerData PlayerDataPool = null;

    /// <summary>
    /// CleanUp is called right after each construction, in Awake and again in Reset.
    /// </summary>
    public OtherPlayerData m_OtherPlayerData = null;

    public OfflinePlayerData m_OfflinePlayerData = null;

    /// <summary>
    /// Created once in Awake and not replaced by Reset; OnSceneLoadEnd calls Init after each scene
    /// load and ObjUpdate calls FixedUpdate when weather updates are switched on.
    /// </summary>
    private WeatherManager m_WeatherManager = null;

    /// <summary>
    /// 自动寻路管理器
    /// </summary>
    private AutoSearch m_AutoSearch = null;

    /// <summary>
    /// Added as a component to the object passed to InitGame, so it stays null until then; the
    /// RunningScene setter refreshes m_RunningSceneClass and SceneWaitTime only once this exists.
    /// </summary>
    private PowerSavingModel m_PowerSavingModel = null;

    /// <summary>
    /// Built and started in InitGame; ObjUpdate calls FixedUpdate on it without a null test when
    /// mission updates are switched on, so InitGame must run before the first such ObjUpdate.
    /// </summary>
    private MissionRobot m_MissionRobot = null;

    private PhysicHelper m_PhysicHelper = null;

    private NavHelper m_NavHelper = null;

    private SceneHelper m_SceneHelper = null;

    // FPS检测
    private FrameCheck m_frameCheck = null;
    /// <summary>
    /// Not created here: Awake takes the bridge's AssetBundleManager, so both sides share one
    /// loader; KingMoBaiEffect queues its prefab loads on it.
    /// </summary>
    private GameFramework.AssetBundleManager m_ABManager = null;

    private PreLoadManager m_PreLoadManager = null;
    /// <summary>
    /// Same reference as Instance; both names are used throughout this class.
    /// </summary>
    public static GameManager gameManager // 便于访问自己
    {
        get { return m_sInstance; }
    }

    public bool StarSoulSoul { get; set; }

    /// <summary>
    /// 这个标志只用做在陪护界面判断当前是不是点击 “我的星魂按钮” 进入的陪护界面
    /// </summary>
    public bool StarSoulMySoul { get; set; }

    // 获取所有界面
    private UIManager _UIManager = null;

    /// <summary>
    /// Created in Awake; ObjUpdate ticks it and ReleaseTouch forwards to it.
    /// </summary>
    private ProcessInput _processInput = null;

    //命运天平
    public DestinyManager TheDestinyManager;

    //神王殿
    public ShenWangDianManager ShenWangDianManager;

    //战甲管理
    public ZhanJiaManager ZhanJiaManager;

    //星魂
    public SoulPowerManager SoulPowerManager;

    public NewSkillSceneManager NewSkillManager;

    /// <summary>
    /// 是否已经购买过竞技场积分多倍券在本次战斗中使用过
    /// </summary>
    public bool BuyLadderCountCommit { get; set; }

    /// <summary>
    /// 是否在匹配
    /// </summary>
    public bool IsLadderMatch { get; set; }

    public bool IsSDKOnSwitchUserWhileLoading { get; set; }
    /// <summary>
    /// 是否优惠界面有打开
    /// </summary>
    public bool JingXiXianGouPanel { get; set; }

    public bool TaiGuYiBaoPanel { get; set; }

    /// <summary>
    /// Read-only view of the stored player preference; nothing is cached here, so each read
    /// reflects the current preference.
    /// </summary>
    public bool GoToAutoCombatSwitch
    {
        get { return PlayerPreferenceData.AutoCombatWhenAFK; }
    }

    /// <summary>
    /// Stays null until CreatePillarLogicHelper runs and becomes null again after
    /// RemovePillarLogicHelper, so readers of PillarLogicHelper must test for null.
    /// </summary>
    private PillarLogicHelper m_PillarLogicHelper = null;
    public PillarLogicHelper PillarLogicHelper
    {
        get
        {
            return m_PillarLogicHelper;
        }
    }
    /// <summary>
    /// Reuses the existing helper if there is one and calls Init on every call, so calling it again
    /// rebinds the same helper to the six new objects.
    /// </summary>
    public void CreatePillarLogicHelper(GameObject effect1, GameObject effect2, GameObject effect3, GameObject aniObj, GameObject selfObj, GameObject targetObj)
    {
        if (m_PillarLogicHelper == null)
        {
            m_PillarLogicHelper = new PillarLogicHelper();
        }
        m_PillarLogicHelper.Init(effect1, effect2, effect3, aniObj, selfObj, targetObj);
    }
    /// <summary>
    /// Only drops the reference; nothing is called on the helper first, and the next
    /// CreatePillarLogicHelper builds a new one.
    /// </summary>
    public void RemovePillarLogicHelper()
    {
        m_PillarLogicHelper = null;
    }

    private int m_SelectRoleNum;
    public int SelectRoleNum
    {
        get
        {
            return m_SelectRoleNum;
        }
        set
        {
            m_SelectRoleNum = value;
        }
    }


    /// <summary>
    /// Set to true by both Awake and Reset, so it starts true again after a Reset.
    /// </summary>
    public bool IsZhuHunFirst
    {
        get;
        set;
    }

    /// <summary>
    /// 是否在副本中
    /// </summary>
    public bool IsInCopyScene;
    /// <summary>
    /// 副本开始时间
    /// </summary>
    public long CopySceneStartTime;

    /// <summary>
    /// 是否已准备结束，等待服务器发结果
    /// </summary>
    public bool IsCopySceneEnd;
    public bool IsUpdateBatteryStateNow;//是否刷电量状态

    /// <summary>
    /// 是否由玩家在用户中心里点击切换账号
    /// </summary>
    public bool IsSwitchAccountByUserCenter;


    /// <summary>
    /// Shared target for the FakeObjRoot and TeamFakeObjRoot cameras; ResetRenderTexture sizes it
    /// by quality and, when it is replaced, repoints UITextures that showed the old texture.
    /// </summary>
    public RenderTexture FakeTexture = null;  // 专门用于UI屏幕截图
    public Texture m_CacheFirstLightmap = null; // 场景光照渲染
    public Texture m_CacheSecondLightmap = null; // 场景光照渲染
    /// <summary>
    /// Ticked by ObjUpdate through CacheSceneEffectListUpdate; ShowSceneEffect and
    /// RemoveSceneEffect match entries by GetTabId. Reset swaps in a new empty list, so effects
    /// cached before a Reset are no longer ticked from here.
    /// </summary>
    private List<DymaticSceneEffect> m_CacheSceneEffectList = null;


    /// <summary>
    /// Reset clears this queue in place instead of replacing it, so any holder of the same
    /// reference sees it emptied; the public setter can swap in another queue.
    /// </summary>
    private Queue<int> m_DymaticEffectMonsterIds = null; // 全服处效消息ID集合
    /// <summary>
    /// Set to -1 in Awake and Reset; any other value comes through the DymaticEffectBossId setter.
    /// </summary>
    private int m_DymaticEffectBossId; // 全服处效消息BossId

    public Queue<int> DymaticEffectMonsterIds
    {
        get { return m_DymaticEffectMonsterIds; }
        set { m_DymaticEffectMonsterIds = value; }
    }

    public List<DymaticSceneEffect> CacheSceneEffectList
    {
        get { return m_CacheSceneEffectList; }
    }

    public int DymaticEffectBossId
    {
        get { return m_DymaticEffectBossId; }
        set { m_DymaticEffectBossId = value; }
    }

    /// <summary>
    /// Created in Awake and cleared in place by Reset; SetDymaticEffectModels also creates it if it
    /// is missing.
    /// </summary>
    private Dictionary<int, Transform> m_DymaticEffectModels = null; // 全服处效消息模型集合

    public Dictionary<int, Transform> DymaticEffectModels
    {
        get { return m_DymaticEffectModels; }
    }

    /// <summary>
    /// Returns null both for a missing key and before the dictionary exists; a key stored with a
    /// null Transform also returns null, so the caller cannot tell these cases apart.
    /// </summary>
    public Transform GetDymaticEffectModels(int mKey)
    {
        Transform vTransform = null;
        if (m_DymaticEffectModels != null)
        {
            bool vReault = m_DymaticEffectModels.TryGetValue(mKey, out vTransform);
            if (vReault)
            {
                return vTransform;
            }
        }
        return null;
    }

    /// <summary>
    /// Creates the dictionary on first use, then adds or overwrites, so the last Transform set for
    /// a key wins; for example, setting key 7 to A and then to B leaves B.
    /// </summary>
    public void SetDymaticEffectModels(int mKey, Transform mValue)
    {
        if (m_DymaticEffectModels == null)
        {
            m_DymaticEffectModels = new Dictionary<int, Transform>();
        }

        if (!m_DymaticEffectModels.ContainsKey(mKey))
        {
            m_DymaticEffectModels.Add(mKey, mValue);
        }
        else
        {
            m_DymaticEffectModels[mKey] = mValue;
        }
    }

    public SceneLogic SceneLogic
    {
        get { return m_SceneLogic; }
        set { m_SceneLogic = value; }
    }
    public bool OnLineState
    {
        get { return m_bOnLineState; }
        set { m_bOnLineState = value; }
    }

    public bool ShowMainPlayerServerTrace
    {
        get { return m_bShowMainPlayerServerTrace; }
        set { m_bShowMainPlayerServerTrace = value; }
    }



    public Games.Scene.ActiveScene ActiveScene
    {
        get { return m_ActiveScene; }
        set { m_ActiveScene = value; }
    }

    public FriendManager FriendManager
    {
        get
        {
            return m_FriendManager;
        }
    }

    public GuildManager GuildManager
    {
        get
        {
            return m_GuildManager;
        }
    }

    public MailManager MailManager
    {
        get
        {
            return m_MailManager;
        }
    }
    public TeamManager TeamManager
    {
        get
        {
            return m_TeamManager;
        }
    }

    public AuctionManager AuctionManager
    {
        get
        {
            return m_AuctionManger;
        }
    }

    public EquipSetStoneManager EquipSetStoneManager
    {
        get { return m_EquioSetStoneManger; }
    }

    public EquipFusionManager EquipFusionManager
    {
        get { return m_EquipFusionManager; }
    }

    public XingYuRacingManager XingYuRacingManager
    {
        get { return m_racingManager; }
    }

    public QuestionManager QuestionManagers
    {
        get
        {
            return m_QuestionManager;
        }
    }
    public MarryManager MarryManager
    {
        get
        {
            return m_MarryManager;
        }
    }

    public FuncPerManager FuncPerManager
    {
        get
        {
            return m_FuncPerManager;
        }
    }
    public AnalyzeManager AnalyzeManager
    {
        get
        {
            return m_AnalyzeManager;
        }
    }

    public ColorManager ColorManager
    {
        get
        {
            return m_ColorManager;
        }
    }
    public UpAndRedPointManager UpAndRedPointManager
    {
        get
        {
            return m_UpAndRedPointManager;
        }
    }
    public FuncEventManager FuncEventManager
    {
        get
        {
            return m_FuncEventManager;
        }
    }
    public RankManager RankManager
    {
        get
        {
            return m_RankManager;
        }
    }

    public SoundManager SoundManager
    {
        get
        {
            return m_SoundManager;
        }
        set
        {
            m_SoundManager = value;
        }
    }


    public ProjectorManager ProjectorManager
    {
        get
        {
            return m_ProjectorManager;
        }
        set
        {
            m_ProjectorManager = value;
        }
    }

    public GuideManager GuideManager
    {
        get { return m_GuideManager; }
    }

    public ChatManager ChatManager
    {
        get { return m_ChatManager; }
    }

    public MessageTipManager MessagtTipManager
    {
        get { return m_MessageTipManager; }
    }
    public GameSettingManager GameSettingManager
    {
        get { return m_GameSettingManager; }
    }

    public Shark.GroupPointManager GroupPointsManager
    {
        get { return m_GroupPointsManager; }
    }

    public AreaItemManager AreaItemManager
    {
        get { return m_AreaItemManager; }
    }

    public GameFramework.AssetBundleManager ABManager
    {
        get
        {
            return m_ABManager;
        }
    }

    /// <summary>
    /// 预加载管理器
    /// </summary>
    public PreLoadManager PreLoadMgr
    {
        get
        {
            return m_PreLoadManager;
        }

    }

    public OtherPlayerData OtherPlayerData
    {
        get { return m_OtherPlayerData; }
        set { m_OtherPlayerData = value; }
    }

    public OfflinePlayerData OfflinePlayerData
    {
        get { return m_OfflinePlayerData; }
        set { m_OfflinePlayerData = value; }
    }

    public AutoSearch AutoSearch
    {
        get { return m_AutoSearch; }
        set { m_AutoSearch = value; }
    }

    public MissionRobot MissionRobot
    {
        get { return m_MissionRobot; }
    }
    private SevenStarData m_SevenStarData = null;
    public SevenStarData SevenStarData
    {
        get
        {
            return m_SevenStarData;
        }
    }

    /// <summary>
    /// Only a change of scene id pushes the id to GfxLogicBrige and reloads the Tab_SceneClass row
    /// for the power-saving model's wait time; setting the same id twice does nothing the second
    /// time. Before InitGame creates the power-saving model, m_RunningSceneClass is not refreshed,
    /// and a missing table row leaves SceneWaitTime untouched.
    /// </summary>
    public int RunningScene
    {
        set
        {
            if (m_RunningScene != value)
            {
                GfxLogicBrige.Instance.CurSceneId = value;
                if (null != m_PowerSavingModel)
                {
                    m_RunningSceneClass = Shark.DataInstance<Tab_SceneClass>.Instance.GetDataById(value);
                    if (null != m_RunningSceneClass)
                    {
                        m_PowerSavingModel.SceneWaitTime = m_RunningSceneClass.WaitMoment;
                    }
                }
            }

            m_RunningScene = value;
        }
        get { return m_RunningScene; }
    }

    /// <summary>
    /// Public backing field: writing it directly skips the bridge update and scene-class refresh
    /// done by the RunningScene setter.
    /// </summary>
    public int m_RunningScene;

    /// <summary>
    /// Holds the row of the last scene the setter loaded while the power-saving model existed; it
    /// can be null or belong to an earlier scene.
    /// </summary>
    public Shark.Tab_SceneClass m_RunningSceneClass = null;

    public float CameraScale
    {
        set
        {
            m_CameraScale = value;
        }
        get { return m_CameraScale; }
    }

    public bool ShowShadowProjector
    {
        set
        {
            m_bShowShadowProjector = value;
        }
        get { return m_bShowShadowProjector; }
    }

    /// <summary>
    /// Created only in Awake; Reset does not replace it, so login data survives a Reset.
    /// </summary>
    public LoginData m_LoginData = null;
    public LoginData LoginInfo
    {
        get { return m_LoginData; }
    }

    private ServerConfig m_ServerConfig = null;

    public static GameManager Instance
    {
        get { return m_sInstance; }
    }

    public PowerSavingModel PowerSavingModel
    {
        get { return m_PowerSavingModel; }
    }

    public ServerConfig ServerCfg
    {
        get { return m_ServerConfig; }
    }

    public PhysicHelper PhysicHelper
    {
        get { return m_PhysicHelper; }
    }

    public NavHelper NavHelper
    {
        get { return m_NavHelper; }
    }

    public SceneHelper SceneHelper
    {
        get { return m_SceneHelper; }
    }
	
    /// <summary>
    /// Zero means not yet captured; on Android, setDesignContentScale records the device resolution
    /// here once and scales from these values on every later call.
    /// </summary>
    private int m_OriginalWidth = 0;
    private int m_OriginalHeight = 0;

    public bool IsLowAndroid = false;

    private XingYuRacingManager m_racingManager = null;

    public bool IsLowIOS = false;

    /// <summary>
    /// Holds RoleBaseIDs. Contains on a List is a linear scan, and SetNPCSoundPlayed keeps
    /// duplicates out. PlayerStateChange clears the list and Reset replaces it.
    /// </summary>
    private List<int> m_NPCSoundPlayedList = null;

    /// <summary>
    /// False for every id before Awake has created the list.
    /// </summary>
    public bool IsNPCSoundPlayed(int nRoleBaseID)
    {
        return(null != m_NPCSoundPlayedList && m_NPCSoundPlayedList.Contains(nRoleBaseID));
    }

    /// <summary>
    /// Does nothing before Awake; an id already present is not added again.
    /// </summary>
    public void SetNPCSoundPlayed(int nRoleBaseID)
    {
        if (null != m_NPCSoundPlayedList)
        {
            if (!m_NPCSoundPlayedList.Contains(nRoleBaseID))
            {
                m_NPCSoundPlayedList.Add(nRoleBaseID); 
            }
        }
    }

    public void ClearNPCSoundPlayedList()
    {
        if (null != m_NPCSoundPlayedList)
        {
            m_NPCSoundPlayedList.Clear();
        }
    }
    #region 构造
    //构造函数
    //-------------------------------------------------------
    public GameManager()
    {
    }

    #endregion

    //管理器初始化
    public void Awake()
    {
        // Stores itself as the shared instance before anything else, so code reached later in this
        // method can already use Instance. The rest builds the UI, loading and session managers,
        // then applies preferences. PlayerPreferenceData.Init must come before
        // setDesignContentScale and ResetRenderTexture, because both read preference values.
        m_sInstance = this;

        // UIManager is created only here, not in Reset, so the UI layer persists through a Reset.
        _UIManager = new UIManager();
        _UIManager.Awake();
        m_PreLoadManager = new PreLoadManager();


        // Both come from the bridge and must exist there when Awake runs; ShowCameraEffect and
        // HideCameraEffect use the camera-effect manager.
        m_ABManager = GfxLogicBrige.Instance.ABManager;
        m_CameraEffectManager = GfxLogicBrige.Instance.CameraEffectManager;

        //如开启ABMod，请开启宏定义EDITOR_ABMOD，否则请关闭宏定义EDITOR_ABMOD & 请关闭GameObject/打开项目资源/Pack、异步加载； （备注：关闭ABMod需保证PC有Data目录下有完整GameData资源）



        if (EnvUtils.IsUnity_Editor() && !EnvUtils.IsEDITOR_ABMOD())
        {
            // In the editor without the EDITOR_ABMOD switch, asset loading leaves asset-bundle
            // mode.
            m_ABManager.IsABMod = false;
        }

        

        m_LoginData = new LoginData();

        m_ActiveScene = new Games.Scene.ActiveScene();

        MissionManager = new Shark.MissionManager();

        m_FriendManager = new FriendManager();
        m_GuildManager = new GuildManager();
        m_MailManager = new MailManager();
        m_AuctionManger = new AuctionManager();
        m_EquioSetStoneManger = new EquipSetStoneManager();
        m_EquipFusionManager = new EquipFusionManager();
        m_QuestionManager = new QuestionManager();
        m_MarryManager = new MarryManager();
        m_FuncPerManager = new FuncPerManager();
		m_AnalyzeManager = new AnalyzeManager();
        m_ColorManager = new ColorManager();

        m_UpAndRedPointManager = new UpAndRedPointManager();
        m_RankManager = new RankManager();
        m_TeamManager = new TeamManager();

        m_GuideManager = new GuideManager();

        m_ChatManager = new ChatManager();

        m_MessageTipManager = new MessageTipManager();

        m_FuncEventManager = new FuncEventManager();

        m_GameSettingManager = new GameSettingManager();
        
        m_GroupPointsManager = new Shark.GroupPointManager();
        m_AreaItemManager = new AreaItemManager();

        PlayerDataPool = new PlayerData();

        m_OtherPlayerData = new OtherPlayerData();
        m_OtherPlayerData.CleanUp();

        m_OfflinePlayerData = new OfflinePlayerData();

        m_NPCSoundPlayedList = new List<int>();

        m_CacheSceneEffectList = new List<DymaticSceneEffect>();
        m_DymaticEffectMonsterIds = new Queue<int>();
        m_racingManager = new XingYuRacingManager();

        m_DymaticEffectBossId = -1;
        m_DymaticEffectModels = new Dictionary<int, Transform>();
        m_WeatherManager = new WeatherManager();

        m_PhysicHelper = new PhysicHelper();

        m_NavHelper = new NavHelper();

        m_SceneHelper = new SceneHelper();
        IsZhuHunFirst = true;
        m_ServerConfig = new ServerConfig();
        _processInput = new ProcessInput();

        SpeechRecogConnector.initSDK(false); //语音识别

        GlobalVariables.Instance.IsClient = true; // 标识当前是用在客户端用做显示不要再次处理数据

        // 组件化相关
        m_Components = new List<ComponentBase>();
        // The component, mesh-helper and combine lists exist from here on; AddComponentBase and
        // RemoveComponentBase do not test for null, so they need Awake to have passed this point.
        m_MeshCtrHelpers = new List<MeshControlHelper>();
        m_CombineSmrMgrList = new List<CombineSmrMgr>();
        // Must run before setDesignContentScale and ResetRenderTexture below, which read
        // GameFrameQuality and SettingTexture from it.
        PlayerPreferenceData.Init();

		//命运天平
		TheDestinyManager = new DestinyManager();
        //神王殿
        this.ShenWangDianManager = new ShenWangDianManager();
        //战甲管理
        this.ZhanJiaManager = new ZhanJiaManager();

        this.m_SevenStarData = new SevenStarData();
        this.SoulPowerManager = new SoulPowerManager();
        NewSkillManager = new NewSkillSceneManager();


        // Goes through the property, so GfxLogicBrige receives the volume too.
        ButtonSoundVolume = 1;

        Screen.sleepTimeout = SleepTimeout.NeverSleep;//屏幕长亮

        //输入法模式
        Input.imeCompositionMode = IMECompositionMode.On;

        //给UIAnchor的静态成员变量付方法
        {
            UIAnchor.checkExternScreenNotLimit = Utils.IsExternScreenNotLimit;
        }

        // Android only; scales the screen resolution from the stored frame-quality preference.
        setDesignContentScale();


        //设置游戏渲染清晰状态

        ResetRenderTexture(PlayerPreferenceData.SettingTexture);

        // Start is private and runs last, so it can turn ShowShadowProjector off after the
        // defaults above are in place.
        Start();
    }

    /// <summary>
    /// Replaces the per-session managers and data with fresh objects, clears session flags, then
    /// repeats the startup init calls on the new instances. Objects created only in Awake or
    /// InitGame keep their state, such as UIManager, login data, the helpers, the sound manager,
    /// m_QuestionManager, m_GroupPointsManager, m_AreaItemManager and m_WeatherManager. Awake must
    /// have run first, because the effect queue and model dictionary are cleared in place.
    /// </summary>
    public void Reset()
    {
        m_ActiveScene = new Games.Scene.ActiveScene();

        MissionManager = new Shark.MissionManager();

        m_FriendManager = new FriendManager();
        m_GuildManager = new GuildManager();
        m_MailManager = new MailManager();

        m_AuctionManger = new AuctionManager();
       
        m_MarryManager = new MarryManager();

        m_EquioSetStoneManger = new EquipSetStoneManager();
        m_EquipFusionManager = new EquipFusionManager();

        m_FuncPerManager = new FuncPerManager();
        m_ColorManager = new ColorManager();

        m_UpAndRedPointManager = new UpAndRedPointManager();
        m_RankManager = new RankManager();

        m_TeamManager = new TeamManager();

        m_GuideManager = new GuideManager();

        m_ChatManager = new ChatManager();

        m_MessageTipManager = new MessageTipManager();

        m_FuncEventManager = new FuncEventManager();

        m_GameSettingManager = new GameSettingManager();

        PlayerDataPool = new PlayerData();
        m_OtherPlayerData = new OtherPlayerData();
        m_OtherPlayerData.CleanUp();
        m_OfflinePlayerData = new OfflinePlayerData();
        m_NPCSoundPlayedList = new List<int>();

        m_AnalyzeManager = new AnalyzeManager();
        m_CacheSceneEffectList = new List<DymaticSceneEffect>();
        m_racingManager = new XingYuRacingManager();

        // Cleared rather than replaced; a null queue or dictionary would throw here, and Awake
        // creates both.
        m_DymaticEffectMonsterIds.Clear();
        m_DymaticEffectBossId = -1;
        DymaticEffectModels.Clear();
        IsZhuHunFirst = true;

        // The new instances get the init calls that InitManagerScript and InitAfterLoadPublicTxt
        // make at startup, here in one run; Utils.InitCommonStr is not repeated.
        this.AnalyzeManager.InitLogics();
        this.GuideManager.InitGuide();
        this.GameSettingManager.Init();
        m_ColorManager.InitColor();
        this.FuncPerManager.InitFuncPerManager();

        Singleton<FittingManager>.Instance.CleanUp();

        IsAutoCombat = false;

        AutoSearch.IsAutoSearching = false;

        IsUpdateBatteryStateNow = false;

        IsSwitchAccountByUserCenter = false;

        FirstVipInvestRedPoint = false;


        // FakeTexture survives Reset; this only rebuilds it if the stored quality now calls for
        // another size, and binds it to the new scene's preview cameras if they exist.
        ResetRenderTexture(PlayerPreferenceData.SettingTexture);


        BuyLadderCountCommit = false;
        IsLadderMatch = false;
		
	    IsSDKOnSwitchUserWhileLoading = false;
        JingXiXianGouPanel = false;
        TaiGuYiBaoPanel = false;
        PeiShiOpRedPoint = false;

        //命运天平管理
        TheDestinyManager = new DestinyManager();
        //神王殿管理
        this.ShenWangDianManager = new ShenWangDianManager();
        //战甲管理
        this.ZhanJiaManager = new ZhanJiaManager();

        this.m_SevenStarData = new SevenStarData();
		//星魂
        this.SoulPowerManager = new SoulPowerManager();
    }

    /// <summary>
    /// Returns the client to the login scene. The network is reset and flags are set first in every
    /// case. If the multiple-landing UI is already up, it stops there, firing the SDK login only
    /// when the switch came from the user center. Otherwise it tears down objects and components
    /// and stops message handling, dropping queued messages, before Reset, so no queued packet
    /// reaches the fresh managers. It then resets the UI and loads the login scene.
    /// </summary>
    public void BackToLogin()
    {
        Shark.NetworkSystem.Instance.IsTrytoResetClient = true;

        Utils.StopSceneMusic();

        // Uses the static gameManager, which is this object once Awake has run.
        GameManager.gameManager.m_bChangeMeshData = true;
        GameManager.gameManager.IsFisrtEnterGame = true;

        Shark.NetworkSystem.Instance.Reset();

        // Outside the editor only, the channel login flag is cleared.
        if (false == EnvUtils.IsUnity_Editor())
        {
            ChanConnector.s_IsLogined = false;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_CloseHpEffect);
        CEventManager.Instance.FireEvent(EEventType.Event_StopAcRedBagEffect);

        bool vExitLandingState = UIManager.GetUIByUIInfo(UIInfo.multiplelanding);
        if (vExitLandingState)
        {
            if (IsSwitchAccountByUserCenter)
            {
                IsSwitchAccountByUserCenter = false;
                CEventManager.Instance.FireEvent(EEventType.Event_StartSDKLogin);
            }

            return;
        }
        ObjManager.GetInstance().OnBackToLogin();

        //移除所有组件
        ComponentFactory.Inst.RemoveAll();

        // Message processing is switched off and the queue emptied before Reset replaces the
        // managers that handle those messages.
        NetworkSystem.Instance.CanProcessMsg = false;
        NetworkSystem.Instance.ClearQueuedMsg();

        Reset();
        UIManager.Instance().Reset();

        UnityInvoke.Instance.gameObject.transform.position = new Vector3(0, 0, 0);

        //切换回到登陆界面
        LoadingWindow.LoadScene(GameDefine_Globe.SCENE_DEFINE.SCENE_LOGIN);

        // 切换账号清除异常提示
        m_MessageTipManager.CleanUp();

        // Runs after the login scene load has been requested and tips have been cleared.
        ChanConnector.OnBackToLoginEnd();
    }


    private void SetFps()
    {
        Application.targetFrameRate = 30;
    }

    /// <summary>
    /// Runs once from the end of Awake; on low-spec iOS it records IsLowIOS and turns off the
    /// shadow projector.
    /// </summary>
    private void Start()
    {
        if(EnvUtils.IsLowiOS())
        {
            IsLowIOS = true;
            //设备Mac为低配设备时,屏蔽脚下影子
            ShowShadowProjector = false;
        }

    }

    //向后台发送Boss潘多拉处理信息
    public void SendBossHouTaiMessage()
    {
        // The flag makes this send at most once per GameManager object; Reset leaves it set, so
        // returning to login does not send it again. It is set only after SendMessage returns.
        if (true == IsSendHouTaiMessage)
        {
            return;
        }

        // Carries the client version from the bridge plus Unity's SystemInfo device model and
        // device name.
        Shark.CG_SynchronizeInformation bossMessage = new Shark.CG_SynchronizeInformation();


		// 客户端版本号
        bossMessage.ClientVersion = GfxLogicBrige.Instance.GetClientVersion();
        bossMessage.ModelInformation = SystemInfo.deviceModel; // 机型
        bossMessage.DeviceInformation = SystemInfo.deviceName; // 设备名称

        Shark.NetworkSystem.Instance.SendMessage(bossMessage);// 发送给后台的协议

        IsSendHouTaiMessage = true;
    }

    /// <summary>
    /// UI相关的Update，与游戏逻辑无关
    /// </summary>
    public void UIUpdate()
    {
        // UI ticks run in this order: UI manager, timers, red points, frame check. Every step
        // except the timers is gated by a UnityPlayerInvoke switch.
        ProfilerUtil.BeginSample("_UIManager.Update");
        if (UnityPlayerInvoke.IsUIUpdate)
        {
            _UIManager.Update();
        }
        ProfilerUtil.EndSample();

        ProfilerUtil.BeginSample("TimerManager.Update");
        TimerManager.Inst.Update();
        ProfilerUtil.EndSample();

        ProfilerUtil.BeginSample("m_UpAndRedPointManager.Update");
        // Besides its switch, this also waits until IsFinishReadTables is true.
        if (UnityPlayerInvoke.IsRedUpdate && GameManager.IsFinishReadTables)
        {
            m_UpAndRedPointManager.Update();
        }
        ProfilerUtil.EndSample();

        ProfilerUtil.BeginSample("m_frameCheck.Update");
        // m_frameCheck is created in InitGame and called without a null test, so InitGame must
        // precede the first UIUpdate while frame checking is on.
        if (UnityPlayerInvoke.IsFrameCheck)
        {
            m_frameCheck.Update();
        }
        ProfilerUtil.EndSample();

        if (Input.GetKeyDown(KeyCode.L))
        {
            UIManager.ShowUI(UIInfo.AC_777);
        }
    }

    /// <summary>
    /// 具体游戏逻辑的Update放到这个里面， 控制顺序
    ///  由UI工程调用， 但是具体游戏逻辑不在UI工程，在Games工程中， 
    /// </summary>
    public void ObjUpdate()
    {
        // Game-logic ticks run in a fixed order. First come the scene and its cached effects, then
        // network messages, objects, components and effects. Next come minimap pathing and the
        // back key, weather, the mission robot, auto search, input and sound. Last are the delayed
        // item events and the distance checks. Messages are handled before objects and components
        // update, so changes they make reach those updates in the same frame.
        if (m_ActiveScene != null)
        {
            ProfilerUtil.BeginSample("m_ActiveScene.Update");
            if (UnityPlayerInvoke.IsActiveScene)
            {
                m_ActiveScene.Update();
            }
            ProfilerUtil.EndSample();

            // Runs whenever a scene exists; unlike the scene update, it has no switch.
            ProfilerUtil.BeginSample("CacheSceneEffectListUpdate");
            CacheSceneEffectListUpdate();
            ProfilerUtil.EndSample();
        }

        ProfilerUtil.BeginSample("NetworkSystem.Tick");
        if (UnityPlayerInvoke.IsNetworkTick)
        {
            NetworkSystem.Instance.Tick();
        }
        ProfilerUtil.EndSample();

        ProfilerUtil.BeginSample("ObjFactory.ObjUpdate");
        if (UnityPlayerInvoke.IsObjUpdate)
        {
            ObjFactory.Inst.ObjUpdate();
        }
        ProfilerUtil.EndSample();

        ProfilerUtil.BeginSample("ComponentsUpdate");
        ComponentsUpdate();
        ProfilerUtil.EndSample();

        ProfilerUtil.BeginSample("EffectManager.Update");
        if (UnityPlayerInvoke.IsEffectManager)
        {
            EffectManager.Instance.Update();
        }
        ProfilerUtil.EndSample();

        // The profiler sample named for the back key also covers the minimap auto-path update.
        ProfilerUtil.BeginSample("OnApplicationBackClick.Update");
        if (UnityPlayerInvoke.IsMapAutoPath)
        {
            PlayerDataPool.UpdateMiniMapAutoPathing();
        }

        OnApplicationBackClick();
        ProfilerUtil.EndSample();

        ProfilerUtil.BeginSample("m_WeatherManager.Update");
        if (UnityPlayerInvoke.IsWeatherUpdate)
        {
            m_WeatherManager.FixedUpdate();
        }
        ProfilerUtil.EndSample();

        ProfilerUtil.BeginSample("m_MissionRobot.Update");
        if (UnityPlayerInvoke.IsMissionUpdate)
        {
            m_MissionRobot.FixedUpdate();
        }
        ProfilerUtil.EndSample();


        // Like the mission robot, m_AutoSearch comes from InitGame and is not null-tested here.
        ProfilerUtil.BeginSample("m_AutoSearch.Update");
        if (UnityPlayerInvoke.IsAutoPath)
        {
            m_AutoSearch.Update();
        }
        ProfilerUtil.EndSample();


        ProfilerUtil.BeginSample("_processInput.Update");
        if (UnityPlayerInvoke.IsProcessInput)
        {
            _processInput.Update();
        }
        ProfilerUtil.EndSample();
    
        // Null-tested because m_SoundManager stays null until InitGame.
        ProfilerUtil.BeginSample("m_SoundManager.FixedUpdate");
        if (null != m_SoundManager && UnityPlayerInvoke.IsSoundUpdate)
        {
            m_SoundManager.FixedUpdate();
        }
        ProfilerUtil.EndSample();

        ProfilerUtil.BeginSample("DelayOnItemDelete");
        // A positive deadline that has passed fires once. The deadline goes back to -1 before the
        // switch is checked, so with IsDelaItemDel off the pending check is dropped rather than
        // postponed. Example: OnItemDelete at time 10 sets 13, and the first frame after 13
        // seconds fires it; another deletion at 12 would have moved the deadline to 15.
        if (m_fDelayOnItemDel > 0 && m_fDelayOnItemDel < Time.time)
        {
            m_fDelayOnItemDel = -1;
            if (UnityPlayerInvoke.IsDelaItemDel)
            {
                DelayOnItemDelete();
            }
        }
        ProfilerUtil.EndSample();



        ProfilerUtil.BeginSample("DelayOnItemAdd");
        // Same deadline scheme as deletions, but with no switch: it fires whenever the deadline
        // passes.
        if (m_fDelayOnItemAdd > 0 && m_fDelayOnItemAdd < Time.time)
        {
            m_fDelayOnItemAdd = -1;
            DelayOnItemAdd();
        }
        ProfilerUtil.EndSample();

        // Stays null until CreateKingCheckObj runs; after that it is ticked every frame.
        ProfilerUtil.BeginSample("_MobaiCheck.Update");
        if (_MobaiCheck != null)
        {
            _MobaiCheck.Update();
        }
        ProfilerUtil.EndSample();

        // Ticked only after CreateWuhunCheckObj has created it and while its switch is on.
        ProfilerUtil.BeginSample("WuhunCheck.Update");
        if (WuhunCheck != null && UnityPlayerInvoke.IsWuhunCheck)
        {
            WuhunCheck.Update();
        }
        ProfilerUtil.EndSample();
    }

    /// <summary>
    /// Called by outside code after ObjUpdate; the camera and pool steps have switches, while
    /// ObjManager's late update runs every time.
    /// </summary>
    public void LateUpdate()
    {
        ProfilerUtil.BeginSample("CameraLogic.DoLateUpdate");
        if (UnityPlayerInvoke.IsCameraLateUpdate)
        {
            CameraLogic.Instance.DoLateUpdate();
        }
        ProfilerUtil.EndSample();

        ProfilerUtil.BeginSample("ObjManager.LateUpdateObj");
        ObjManager.Instance.LateUpdateObj();
        ProfilerUtil.EndSample();

        ProfilerUtil.BeginSample("m_ActiveScene.LateUpdate");
        if (m_ActiveScene != null)
        {
            m_ActiveScene.LateUpdate();
        }
        ProfilerUtil.EndSample();

        ProfilerUtil.BeginSample("GameObjPool.Update");
        if (UnityPlayerInvoke.IsPoolUpdate)
        {
            GameObjPool.Instance.Update();
        }
        ProfilerUtil.EndSample();

    }

    /// <summary>
    /// Null entries are skipped, and Count is read on each pass, so entries added during an update
    /// are ticked in the same loop.
    /// </summary>
    private void CacheSceneEffectListUpdate()
    {
        if (null == m_CacheSceneEffectList)
            return;

        for (int i = 0; i < m_CacheSceneEffectList.Count; i++)
        {
            DymaticSceneEffect vSceneEffect = m_CacheSceneEffectList[i];
            if (null != vSceneEffect)
            {
                vSceneEffect.MyUpdate();
            }
        }
    }

    /// <summary>
    /// Ticked by index in ComponentsUpdate; removing an entry during that loop shifts later entries
    /// down, so the entry after it is skipped for that frame.
    /// </summary>
    private List<ComponentBase> m_Components = null;
    public List<MeshControlHelper> m_MeshCtrHelpers = null;
    /// <summary>
    /// CheckCombineSmrMgrList prunes entries whose object or game object is gone;
    /// AddCombineSmrMgrList recreates the list if it is null.
    /// </summary>
    private List<CombineSmrMgr> m_CombineSmrMgrList = null;
    private void ComponentsUpdate()
    {
        if (null == this.m_Components)
            return;

        for (int i = 0; i < m_Components.Count; i++)
        {
            ComponentBase comp = m_Components[i];
            if (null != comp)
            {
                comp.ProcessUpdate();
            }
        }
    }

    /// <summary>
    /// Contains is a linear scan, so each component is held once; IsObj is set only when the
    /// component is first added. The list must exist, which Awake guarantees.
    /// </summary>
    public void AddComponentBase<T>(T comp) where T : ComponentBase
    {
        if (!this.m_Components.Contains(comp))
        {
            this.m_Components.Add(comp);
            comp.IsObj = true;
        }
    }

    /// <summary>
    /// Removes the first matching entry and does nothing if the component is absent; IsObj is left
    /// as it was.
    /// </summary>
    public void RemoveComponentBase<T>(T comp) where T : ComponentBase
    {
        this.m_Components.Remove(comp);
    }

    /// <summary>
    /// 完成状态切换相关数据清理工作
    /// </summary>
    public void PlayerStateChange()
    {
        // 清除主角战斗死亡数据
        GameManager.gameManager.PlayerDataPool.CleanUp();

        // Together with the main player's data pool, this clears per-state data: damage boards,
        // the camera scale and the played-NPC-voice list, so NPC voices can play again.
        DamageBoardManager.ClearDamageDictionary();

        // 视角还原
        m_CameraScale = 1.4f;

        // 清除当前注册在CObjPersonNPC上的NPC都未播放它们的语音
        ClearNPCSoundPlayedList();
    }

    //场景切换过程处理
    /*
        本接口在网络层场景消息处理前执行：
     * 1.删除场景中所有的外部角色
     * 2.删除NPC
     * 3.做切换场景时特殊处理（数据清理）
     */
    public void BeforeChangeScene()
    {
        // The object manager handles its scene-change step first. Then the main player, if
        // present, is flagged as changing scene before being cleared, followed by scene group
        // points, area items and damage boards. OnSceneLoadEnd rebuilds the group points and area
        // items for the new scene.
        Singleton<ObjManager>.Instance.OnChaneScene();

        Obj_MainPlayer player = Singleton<ObjManager>.GetInstance().MainPlayer;

        if (player != null)
        {
            player.m_IsChangeScene = true;
            player.Clear();
        }

        GameManager.gameManager.GroupPointsManager.ClearSceneGroupPoint();
        
        AreaItemManager.ClearAreaItem();

        DamageBoardManager.ClearDamageDictionary();
    }

    /// <summary>
    /// Runs only while GlobeVar.s_FirstInitGame is true; this method does not clear that flag. It
    /// builds the objects the frame updates need (sound, auto search, mission robot, power saving,
    /// frame check). It then starts the network system, registers bridge events and instantiates
    /// the two root prefabs under the given object.
    /// </summary>
    public void InitGame(GameObject gameObject)
    {
        if (GlobeVar.s_FirstInitGame == false)
        {
            return;
        }

        m_SoundManager = new SoundManager();
        m_SoundManager.Awake();

        // The bridge gets a method reference, so the sound manager must be created first.
        GfxLogicBrige.Instance.GetSoundVolume = m_SoundManager.GetSoundVolume;

        m_AutoSearch = new AutoSearch();
        m_MissionRobot = new MissionRobot();
        m_MissionRobot.Start();
        // Added as a Unity component, so its lifetime follows the given GameObject.
        m_PowerSavingModel = gameObject.AddComponent<PowerSavingModel>();
        m_frameCheck = new FrameCheck();
        m_frameCheck.Awake();

        NetworkSystem.Instance.Init();

        if (EnvUtils.IsUnity_Editor())
        {
            // Editor only: common-project logs are routed through ClientLog into the debug log.
            LogForCommonProj.SetOutput(ClientLog);
        }

        GfxEventHandler.RegistEvent();

        // Both roots are parented under the given object at local offset (5000, 5000, 5000); a
        // failed load is logged and the static stays null.
        NpcRootPrefab = ResourceManager.InstantiateResource("Prefab/Logic/NPCRoot", "npcrootprefab") as GameObject;
        if (null != NpcRootPrefab)
        {
            NpcRootPrefab.transform.parent = gameObject.transform;
            NpcRootPrefab.transform.localPosition = new Vector3(5000, 5000, 5000);
        }
        else
        {
            LogModule.ErrorLog("NpcRootPrefab is null");
        }
        OtherPlayerRootPrefab = ResourceManager.InstantiateResource("Prefab/Logic/OtherPlayerRoot", "otherplayerrootprefab") as GameObject;

        if (null != OtherPlayerRootPrefab)
        {
            OtherPlayerRootPrefab.transform.parent = gameObject.transform;
            OtherPlayerRootPrefab.transform.localPosition = new Vector3(5000, 5000, 5000);
        }
        else
        {
            LogModule.ErrorLog("OtherPlayerRootPrefab is null");
        }

    }

    /// <summary>
    /// Builds common strings first, then initialises settings, colours and analysed table logic;
    /// Reset repeats the last three calls on its new managers.
    /// </summary>
    public void InitManagerScript()
    {
        Utils.InitCommonStr();
        this.GameSettingManager.Init();
        this.ColorManager.InitColor();
        this.AnalyzeManager.InitLogics();                   // 读表，将读取数据转为实际引用
    }

    /// <summary>
    /// Initialises the guide and function permissions; Reset repeats both calls on its new
    /// managers.
    /// </summary>
    public void InitAfterLoadPublicTxt()
    {
        this.GuideManager.InitGuide();
        this.FuncPerManager.InitFuncPerManager();
    }

    /// <summary>
    /// Sink that InitGame hands to LogForCommonProj in the editor.
    /// </summary>
    private void ClientLog(string strLog)
    {
        LogModule.DebugLog(strLog);
    }

    /// <summary>
    /// 处理程序退出时的相关逻辑
    /// </summary>
    public void OnApplicationQuit()
    {
        //网络层
        Shark.NetworkSystem.Instance.Shutdown();
        // Shutdown order is network first, then log files, then the lost-table and resource
        // records are flushed to disk.
        LogToFile.DelAll();
        //将丢失的数据的表写到本地
        ResourceManager.FlushLostDataTbToFile();
        ResTool.FlushResToFile();
    }

    #region 副本CD
    /// <summary>
    /// A scene counts as a copy map when its row has Type 2 or 4, except scene ids 105 and 106,
    /// which are rejected first. For example, a Type 2 row with SceneID 105 returns false. A
    /// missing row also returns false.
    /// </summary>
    public bool CheckIsSceneCopyMap()
    {
        Tab_SceneClass vSceneClass = DataInstance<Tab_SceneClass>.Instance.GetDataById(RunningScene);
        if (vSceneClass == null)
            return false;

        if (vSceneClass.SceneID == 105 || vSceneClass.SceneID == 106)
            return false;

        if (vSceneClass.Type == 2 || vSceneClass.Type == 4)
            return true;

        return false;
    }

    /// <summary>
    /// Passes the stored EMD_GuaJiGameSet mission value and the setting's integer value to
    /// BitOperator.GetBitFlag, so each setting reads one flag packed in that single integer.
    /// </summary>
    public bool IsGuaJiOpen(EGuaJiGameSetType eType)
    {
        return BitOperator.GetBitFlag(MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_GuaJiGameSet), (int)eType);
    }
    #endregion

    // 设置屏幕分辨率
    public void setDesignContentScale()
    {
        // Android only; other platforms keep their resolution.
        if (EnvUtils.IsUNITY_ANDROID())
        {
            // 第一次初始化分辨率相关数据，必须是竖屏模式下分辨率数值，m_OriginalHeight 需要用小值
            if (m_OriginalHeight == 0)
            {
                // Captured on the first call and reused afterwards.
                m_OriginalWidth = Screen.currentResolution.width;
                m_OriginalHeight = Screen.currentResolution.height;
            }
            
            // A quality not listed below leaves the scale at 1.
            float vScale = 1;

            switch ((EGameQualitySetting)PlayerPreferenceData.GameFrameQuality)
            {
                case EGameQualitySetting.VeryHigh: vScale = 1.0f; break;
                case EGameQualitySetting.High: vScale = 0.9f; break;
                case EGameQualitySetting.Medium: vScale = 0.8f; break;
                case EGameQualitySetting.Low: vScale = 0.7f; break;
            }

            // m_fScale holds the last applied scale and starts at 1.0, so VeryHigh on the first
            // call applies nothing. A scale that would bring the height under 720 pixels is raised
            // to exactly 720 pixels, capped at full size. Height 1080 at Low gives 756, so 0.7 is
            // used. Height 900 at Low would give 630, so the scale becomes 720/900 = 0.8. Height
            // 600 gives 1.2, capped to 1.
            if (m_fScale != vScale)
            {
                if (vScale * m_OriginalHeight < 720)
                {
                    m_fScale = 720 / (float)m_OriginalHeight;
                    if (m_fScale > 1)
                        m_fScale = 1;
                }
                else
                {
                    m_fScale = vScale;
                }

                // Width and height use the same factor, keeping the aspect ratio; both are
                // truncated to whole pixels, e.g. 2340 × 0.7 gives 1638.
                int vWidth = (int)((float)m_OriginalWidth * m_fScale);
                int vHeight = (int)((float)m_OriginalHeight * m_fScale);

                // A zero width or height is not applied.
                if (vWidth > 0 && vHeight > 0)
                {
                    Screen.SetResolution(vWidth, vHeight, true);
                }
            }
        }

    }

    /// <summary>
    /// Checks hardware keys each frame from ObjUpdate. On Android and in the editor, Escape takes
    /// the first matching action and returns. The order is: close tip windows, close the chat
    /// screenshot panel, handle login-scene cases, close the chat settings panel, close the current
    /// UI, and finally exit.
    /// </summary>
    private void OnApplicationBackClick()
    {
        // Editor only: the Equals key sets throwex.
        if(EnvUtils.IsUnity_Editor() && Input.GetKeyDown(KeyCode.Equals))
        {
            throwex = true;
        }

        if (EnvUtils.IsUNITY_ANDROID() || EnvUtils.IsUnity_Editor())
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                // 不能单纯用缓存界面id判断，可能缓存界面是主聊天界面,其他界面tip开启时先关闭tip界面
                if (!IsShowExtGameTip && UIManager.CheckIsHasTipUI())
                {
                    // Reached only when no exit prompt is flagged; all tip windows close and the
                    // key press ends here.
                    UIManager.CloseAllTipUI();

                    return;
                }

                if (GameManager.gameManager.PlayerDataPool.IsChatRoomShot)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseChatPanel_Shot);

                    IsShowExtGameTip = false;

                    return;
                }

                // The current UI id decides which window the key acts on.
                int vCacheFormUI = UIManager.Instance().m_CurUIId;

                // In the login scene, only the login window, MenchenWindow and KneadingPanel get
                // special handling; other ids fall through to the general cases below.
                if (GameManager.gameManager.RunningScene == (int)GameDefine_Globe.SCENE_ID.SCENEID_LOGIN)
                {
                    if (vCacheFormUI == UIInfo.LoginWindow)
                    {
                        if (null != PlacardUI.inst && PlacardUI.inst.gameObject.activeSelf)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ClosePlacard);
                            return;
                        }

                        if (LoginUI.IsShowSvrLst)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_CloseServerUI);
                            return;
                        }
                    }
                    else if (vCacheFormUI == UIInfo.MenchenWindow)
                    {
                        // Leaving MenchenWindow resets the network, shows the login window and
                        // sets the avatar hair and cloth ids to -1.
                        Shark.NetworkSystem.Instance.Reset();
                        UIManager.ShowUI(UIInfo.LoginWindow);

                        // 创建角色界面给角色效果恢复发型、衣服初始状态
                        GameManager.Instance.PlayerDataPool.AvatarData.EquipHairId = -1;
                        GameManager.Instance.PlayerDataPool.AvatarData.EquipClothId = -1;
                        return;
                    }
                    else if (vCacheFormUI == UIInfo.KneadingPanel)
                    {
                        if (KneadFaceUILogic.IsShowingQualitySetPanel)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_CloseQualitySetPanel);

                            return;
                        }
                    }
                }

                if (MainChatUILogic.IsShowingChatingSetPanel)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseChatingSetPanel);
                    return;
                }
                else if (UIInfo.PopUI == vCacheFormUI)
                {
                    // When the current UI is PopUI, only the exit-prompt flag is cleared; nothing
                    // is closed.
                    IsShowExtGameTip = false;
                }
                else if (UIInfo.multiplelanding != vCacheFormUI
                    && null != UIManager.GetUIByUIInfo(vCacheFormUI))
                {
                    // Any current UI other than the multiple-landing screen that can still be
                    // found is closed.
                    UIManager.CloseUI(vCacheFormUI);

                    IsShowExtGameTip = false;
                }
                else
                {
                    // 不要关闭顶级界面 openbox 之类 拉多次容易卡主关不了
                    if (!IsShowExtGameTip && EnvUtils.IsUnity_Editor() == true)
                    {
                        // With nothing left to close, the editor, when no exit prompt is flagged,
                        // opens an OK/Cancel box whose OK calls ExitGame; otherwise ExitGame runs
                        // at once.
                        MessageBoxLogic.OpenOKCancelBox(
                                StrDictionary.GetClientDictionaryString(99999996),
                                StrDictionary.GetClientDictionaryString(10446),
                                delegate () { ExitGame(); },
                                delegate () { IsShowExtGameTip = false; });

                        IsShowExtGameTip = false;
                    }
                    else
                        ExitGame();
                }                
            }
        }
    }

    /// <summary>
    /// Set only by the Equals key in the editor; nothing in this class clears it.
    /// </summary>
    public bool throwex = false;

    /// <summary>
    /// Outside the login scene the network is reset before the channel exit call; in the login
    /// scene only the exit call runs.
    /// </summary>
    private void ExitGame()
    {
        if(GameManager.gameManager.RunningScene == (int)GameDefine_Globe.SCENE_ID.SCENEID_LOGIN)
        {
            ChanConnector.ExitGame();
        }
        else
        {
            Shark.NetworkSystem.Instance.Reset();

            ChanConnector.ExitGame();
        }
    }

    /// <summary>
    /// Calls the Android activity's "quit" method through AndroidFuction.
    /// </summary>
    public void QuitApp()
    {
        AndroidFuction.CallUnityPlayerActivityMethod<string>("quit");
    }

    /// <summary>
    /// On resume (paused false), the resolution scale is applied again; pausing does nothing.
    /// SetResolution runs again only when the quality scale differs from m_fScale.
    /// </summary>
    public void OnApplicationPause(bool paused)
    {
        if (!paused)
        {
            setDesignContentScale();
        }
    }

    /// <summary>
    /// 根据副本ID检测副本是否处于CD时间里面, 
    /// 检测是否处于CD，并且进入副本的时候进行检查
    /// 
    /// 1、检查KeyMissionID对应的时间差是否小于配置的CD时间
    /// 
    /// 2、如果处于CD时间并且参数解释要弹出提示框，则弹出可以用元宝清除CD时间的提示框提示玩家清除副本CD
    /// 
    /// </summary>
    /// <param name="nCopySceneID">副本ID</param>
    /// <param name="bShowMessageBox">是否在处于CD时间时弹出提示用元宝清除CD时间的提示框</param>
    public bool IsCopySceneCD(int nCopySceneID, bool bShowMessageBox = true)
    {
        // Returns true while the copy scene's cooldown is running and, if asked, opens the
        // clear-cooldown box. The last-entry time is read from mission data as a decimal
        // MMDDhhmmss integer without a year, and the year is inferred from the current server
        // time.
        bool bResult = false;

        // A missing limit row returns false.
        Tab_CopySceneLimit vCopySceneLimitData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(nCopySceneID);

        // Server time is in milliseconds; multiplying by TicksPerMillisecond turns it into
        // DateTime ticks, counted from DateTime's zero point.
        if (vCopySceneLimitData != null)
        {
            // 以毫秒为单位
            DateTime vNow = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);

            // A CoolDownTimeMDID of -1 returns false without reading mission data.
            if (vCopySceneLimitData.CoolDownTimeMDID == -1)
            {
                return false;
            }

            // A stored value of zero means no entry has been recorded, so there is no cooldown.
            int vMissionData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCopySceneLimitData.CoolDownTimeMDID);

            if (vMissionData != 0)
            {
                // Example: 315143005 splits into month 3, day 15, time 14:30:05. The largest
                // value, 31 December 23:59:59, is 1231235959, still within int range.
                int vCurYear = vNow.Year,
                    vTmpLastMonth = vMissionData / 100000000,
                    vTmpLastDay = (vMissionData % 100000000) / 1000000,
                    vLastHour = ((vMissionData % 1000000) / 10000),
                    vLastMinute = ((vMissionData % 10000) / 100),
                    vLastSecond = vMissionData % 100;

                // A 29 February stamp needs a leap year to form a valid DateTime, so the year
                // steps back to the latest leap year at or before the current one.
                if (vTmpLastMonth == 2 && vTmpLastDay == 29)
                {
                    while (!DateTime.IsLeapYear(vCurYear))
                    {
                        vCurYear--;
                    }
                }

                DateTime vLastDateTime = new DateTime(vCurYear, vTmpLastMonth, vTmpLastDay, vLastHour, vLastMinute, vLastSecond);

                // A month and day later than now belong to the previous year; for example, a
                // December stamp read in January moves back one year.
                if (vLastDateTime > vNow)
                {
                    vLastDateTime = vLastDateTime.AddYears(-1);
                }

                // Duration makes the gap non-negative before it is compared with CoolDownTime in
                // seconds.
                TimeSpan vTickSpan = vNow.Subtract(vLastDateTime).Duration();

                if (vTickSpan.TotalSeconds < vCopySceneLimitData.CoolDownTime)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }
            else
            {
                // 没有记录过副本时间说明，没有处于CD时间
                bResult = false;
            }

            // The box opens only when the cooldown is running and the caller asked for it.
            if (bResult && bShowMessageBox)
            {
                // 提示玩家用元宝来清空副本CD时间
                ClearCDBtnOnClick(nCopySceneID);
            }
        }

        return bResult;
    }

    /// <summary>
    /// The copy scene id is passed as the box's parameter, which DoClearCD parses back when OK is
    /// pressed.
    /// </summary>
    private void ClearCDBtnOnClick(int nCopySceneID)
    {
        // 清空副本CD时间需要玩家花费 50 元宝
        MessageBoxLogic.OpenOKCancelBox(
            StrDictionary.GetClientDictionaryString(24008, 50),
            null,
            DoClearCD,
            null,
            nCopySceneID);
    }

    void DoClearCD(object vParam)
    {
        // Checks locally that 50 bound currency can be paid before sending the request; otherwise
        // tip 3103 shows and nothing is sent.
        if (GameManager.gameManager.PlayerDataPool.Money.CanDelMoney(MONEYTYPE.MONEYTYPE_BindYuanBao, (long)50))
        {
            // Parses the parameter's string form, so it must be the copy scene id passed by
            // ClearCDBtnOnClick.
            int nCopySceneID = int.Parse(vParam.ToString());
            Shark.CG_ClearCopySceneCD_Ask vAsk = new Shark.CG_ClearCopySceneCD_Ask();
            vAsk.CopySceneId = nCopySceneID;
            Shark.NetworkSystem.Instance.SendMessage(vAsk);            
        }
        else
        {
            MessageTipManager.ShowTips(3103);
        }
    }


    /// <summary>
    /// Quality 2 uses a 1200-pixel square texture, while 0 and 1 use 1800; any other value keeps
    /// the current texture. iOS devices with at most 1300 MB of memory are forced to 2. The texture
    /// is then bound to the scene's preview cameras. When an existing texture was replaced,
    /// UITextures still showing the old one are pointed at the new one.
    /// </summary>
    public void ResetRenderTexture(int nQuality)
    {
        if (EnvUtils.IsUNITY_IOS() && !EnvUtils.IsUnity_Editor() && SystemInfo.systemMemorySize <= 1300)
        {
            nQuality = 2;
        }

        // Keeps the old texture so that UITextures displaying it can be found after it is
        // replaced.
        RenderTexture cacheTexture = FakeTexture;
        bool isChanged = false;
        switch (nQuality)
        {
            // Creating the first texture leaves isChanged false, since no UITexture can show it
            // yet.
            case 2:
                if (null == FakeTexture)
                {
                    cacheTexture = FakeTexture;
                    GameObject.Destroy(FakeTexture);
                    FakeTexture = new RenderTexture(1200, 1200, 16, RenderTextureFormat.ARGB32);
                }
                else if (FakeTexture.width != 1200)
                {
                    cacheTexture = FakeTexture;
                    FakeTexture.Release();
                    GameObject.Destroy(FakeTexture);
                    FakeTexture = new RenderTexture(1200, 1200, 16, RenderTextureFormat.ARGB32);
                    isChanged = true;
                }
                break;
            // Example: switching from 2 to 0 with a 1200 texture releases and destroys it, makes
            // an 1800 one and sets isChanged; switching between 0 and 1 keeps the texture.
            case 0:
            case 1:
                if (null == FakeTexture)
                {
                    FakeTexture = new RenderTexture(1800, 1800, 16, RenderTextureFormat.ARGB32);
                }
                else if (FakeTexture.width != 1800)
                {
                    FakeTexture.Release();
                    GameObject.Destroy(FakeTexture);
                    FakeTexture = new RenderTexture(1800, 1800, 16, RenderTextureFormat.ARGB32);
                    isChanged = true;
                }
                break;
        }

        // Both preview cameras share the single texture.
        if (null != ActiveScene)
        {
            if (null != ActiveScene.FakeObjRoot)
            {
                Camera vCamera = ActiveScene.FakeObjRoot.GetComponent<Camera>();
                if (null != vCamera)
                {
                    vCamera.targetTexture = FakeTexture;
                }
            }

            if (null != ActiveScene.TeamFakeObjRoot)
            {
                Camera vCamera = ActiveScene.TeamFakeObjRoot.GetComponent<Camera>();
                if (null != vCamera)
                {
                    vCamera.targetTexture = FakeTexture;
                }
            }
        }

        if (isChanged)
        {
            List<UITexture> vList = new List<UITexture>();
            // Only the first UIRoot in UIRoot.list is searched, and it must exist whenever a
            // texture was replaced.
            UITexture[] vUITextures = UIRoot.list[0].transform.GetComponentsInChildren<UITexture>();
            for (int i = 0, n = vUITextures.Length; i < n; ++i)
            {
                if (vUITextures[i].mainTexture == cacheTexture)
                {
                    vList.Add(vUITextures[i]);
                }
            }

            // Matches are gathered first and reassigned after the search.
            for (int i = 0; i < vList.Count; i++)
            {
                vList[i].mainTexture = FakeTexture;
            }
        }
    }

    /// <summary>
    /// Static, but uses the instance's SoundManager, which InitGame creates.
    /// </summary>
    public static void ChangeUIPanelSoundEffect()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundDefine.SOUND_EVENT_CHANGEUIPANLE);
    }

    /// <summary>
    /// Created by CreateKingCheckObj; ObjUpdate ticks it whenever it exists.
    /// </summary>
    private CheckDistanceKingMoBai _MobaiCheck = null; // 膜拜检测类
    public WuHunCheckDistance WuhunCheck = null; // 同步悟魂武器的检测类
    /// <summary>
    /// Reuses an existing checker and runs Init again on each call.
    /// </summary>
    public void CreateKingCheckObj()
    {
        if (_MobaiCheck == null)
        {
            _MobaiCheck = new CheckDistanceKingMoBai();
        }
        _MobaiCheck.Init();
    }

    /// <summary>
    /// Same pattern as CreateKingCheckObj, for WuhunCheck.
    /// </summary>
    public void CreateWuhunCheckObj()
    {
        if (WuhunCheck == null)
        {
            WuhunCheck = new WuHunCheckDistance();
        }
        WuhunCheck.Init();
    }

    /// <summary>
    /// Nothing happens unless both objects, their base-attribute rows and their model rows are all
    /// found.
    /// </summary>
    public void KingMoBaiEffect(int nPlayerObj, int nKingObj, Shark.EKingMoBaiType eType)
    {
        Obj_Character vSelfObj = Singleton<ObjManager>.Instance.FindObjCharacterInScene(nPlayerObj);
        Obj_Character vKingObj = Singleton<ObjManager>.Instance.FindObjCharacterInScene(nKingObj);

        if (vSelfObj != null && vKingObj != null)
        {
            Tab_RoleBaseAttr vSelfBaseAttrInfo = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vSelfObj.BaseAttr.RoleBaseID);

            Tab_RoleBaseAttr vKingBaseAttrInfo = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vKingObj.BaseAttr.RoleBaseID);

            if (vSelfBaseAttrInfo != null && vKingBaseAttrInfo != null)
            {
                Tab_CharModel vSelfTabCharModelInfo = DataInstance<Tab_CharModel>.Instance.GetDataById(vSelfBaseAttrInfo.CharModelID);

                Tab_CharModel vKingTabCharModelInfo = DataInstance<Tab_CharModel>.Instance.GetDataById(vKingBaseAttrInfo.CharModelID);

                if (vSelfTabCharModelInfo != null && vKingTabCharModelInfo != null)
                {
                    Vector3 vSelfPos = vSelfObj.ObjTransform.position;
                    Vector3 vKingPos = vKingObj.ObjTransform.position;
                    float vModelHeight = 0.0f;

                    // The effect starts at half the player's model height and ends at three fifths
                    // of the target's; model heights 2.0 and 2.5 give offsets 1.0 and 1.5.
                    vModelHeight = vSelfTabCharModelInfo.ModelHeight * 0.5f;
                    Vector3 vStartPos = new Vector3(vSelfPos.x, vSelfPos.y + vModelHeight, vSelfPos.z);

                    vModelHeight = vKingTabCharModelInfo.ModelHeight * 3 / 5.0f;
                    Vector3 vEndPos = new Vector3(vKingPos.x, vKingPos.y + vModelHeight, vKingPos.z);

                    // Loading is asynchronous, but the start and end points are copied into the
                    // callback now. The effect therefore uses positions from the moment of the
                    // call, even if the objects move before the prefab loads.
                    m_ABManager.AddLoadTask(new PrefabLoadTask("Prefab/Effect/WSPlayer/WSPublic/MoBaiEffectItem",
                        delegate (GameObject instGo, object p1, object p2, object p3)
                        {
                            // CheckAndCreateComponent attaches the effect script to the loaded
                            // instance before InitEffect passes it the endpoints and the type as
                            // an int.
                            MoBaiEffectItem vEffect = ComponentFactory.Inst.CheckAndCreateComponent<MoBaiEffectItem>(instGo);

                            vEffect.InitEffect(vStartPos, vEndPos, nKingObj, (int)eType);
                        }, UnityInvoke.Instance.gameObject));
                }
            }
        }
    }
    public void ShowSceneEffect(List<int> nEffectIds)
    {
        // 显示Boss全服效果
        if (null != nEffectIds && nEffectIds.Count > 0)
        {
            // Every cached effect whose tab id matches any requested id is shown and re-rooted;
            // ids with no match are ignored. The list is handed back to MyListPool at the end in
            // every case, so callers must not use it after the call.
            for (int i = 0; i < nEffectIds.Count; i++)
            {
                int vEID = nEffectIds[i];

                for (int j = 0; j < m_CacheSceneEffectList.Count; j++)
                {
                    DymaticSceneEffect vSceneEffect = m_CacheSceneEffectList[j];

                    // Each requested id scans the whole cache, so the cost is the number of ids
                    // times the number of cached effects.
                    if (vEID == vSceneEffect.GetTabId())
                    {
                        vSceneEffect.SetDefaultShow(true);
                        vSceneEffect.ResetBossRoot(true);
                    }
                }
            }
        }

        MyListPool<int>.Recycle(nEffectIds);
    }
    /// <summary>
    /// Removes effects with matching tab ids; unlike ShowSceneEffect, it does not give the list
    /// back to MyListPool, so the caller keeps ownership.
    /// </summary>
    public void RemoveSceneEffect(List<int> nEffectIds)
    {
        if(null != nEffectIds && nEffectIds.Count > 0)
        {
            for (int i = 0; i < nEffectIds.Count; i++)
            {
                int vEID = nEffectIds[i];

                for (int j = 0; j < m_CacheSceneEffectList.Count; j++)
                {
                    DymaticSceneEffect vSceneEffect = m_CacheSceneEffectList[j];

                    if (vEID == vSceneEffect.GetTabId())
                    {
                        vSceneEffect.RemoveEffect();
                    }
                }
            }
        }
    }

    public void ShowChiJiSceneEffect()
    {
        for (int i = 0; i < m_CacheSceneEffectList.Count; i++)
        {
            DymaticSceneEffect effect = m_CacheSceneEffectList[i];
            if (1000000 == effect.GetTabId())
            {
                effect.UpdateChiJiEffectAnQuanQu();
            }
        }
    }

    /// <summary>
    /// Shows tip 24041 only when the main player is in a copy scene; MainPlayer must not be null.
    /// </summary>
    public static void AutoFindWayFailedTip()
    {
        if (ObjManager.GetInstance().MainPlayer.GetCurrentSceneType() == GameDefine_Globe.SCENE_TYPE.SCENETYPE_COPYSCENE)
        {
            MessageTipManager.ShowTips(24041);
        }
    }

    /// <summary>
    /// Has the same effect as the ProjectorManager setter.
    /// </summary>
    public void SetProjectManager(ProjectorManager vManager)
    {
        m_ProjectorManager = vManager;
    }

    /// <summary>
    /// An unknown effect id is ignored; the row's type and parameters go to the camera-effect
    /// manager taken from the bridge.
    /// </summary>
    public void ShowCameraEffect(int nId)
    {
        Tab_CameraEffect vCameraInfo = DataInstance<Tab_CameraEffect>.Instance.GetDataById(nId);
        if (vCameraInfo == null)
        {
            return;
        }

        m_CameraEffectManager.Show(vCameraInfo.Type, vCameraInfo.ParamList);
    }

    /// <summary>
    /// Hiding needs only the type from the same row.
    /// </summary>
    public void HideCameraEffect(int nId)
    {
        Tab_CameraEffect vCameraInfo = DataInstance<Tab_CameraEffect>.Instance.GetDataById(nId);
        if (vCameraInfo == null)
        {
            return;
        }

        m_CameraEffectManager.Hide(vCameraInfo.Type);
        
    }

    private const int MinHeight = 720;
    private float m_fScale = 1.0f;

    private bool IsShowExtGameTip = false; // 防止退出提示弹出多次

    // 检测客户端版本号是否更新
    public void CheckUpdate(string nVersion)
    {
        // A null or empty version string is ignored.
        if (string.IsNullOrEmpty(nVersion))
        {
            return;
        }

        string curVersion = nVersion; // 新的客户端版本号

        // Only the fourth dot-separated part of the running version is compared, as an integer,
        // with the whole new version string. If that part is 45, input 46 queues the version hint
        // and input 45 does nothing. int.Parse throws on non-numeric text.
        string[] vNowVersion = GfxLogicBrige.Instance.GameVersion.Split('.');

        int curVersionIndex = 3;
        // Running versions with fewer than four parts never trigger the hint.
        if (curVersionIndex < vNowVersion.Length && int.Parse(curVersion) > int.Parse(vNowVersion[curVersionIndex]))
        {
            // The hint is queued only if it is not already in the current list, so repeated checks
            // do not stack it.
            if (FuncEventManager.IsContainsCurList(UIInfo.VersionHint) == false)
            {
                FuncEventManager.AddCacheEventQueue(UIInfo.VersionHint, null);
            }
        }

    }
    /// <summary>
    /// 场景加载完毕，第二阶段加载工作
    /// </summary>
    public void OnSceneLoadEnd()
    {
        // Second stage after a scene load: group points, area items, damage-board preload,
        // weather, then scene effects; it rebuilds what BeforeChangeScene cleared.
        m_GroupPointsManager.InitSceneGroupPoints();

        m_AreaItemManager.InitSceneAreaItem();

        DamageBoardManager.PreloadDamageBoard();

        m_WeatherManager.Init();

        LoadSceneEffect();
    }

    /// <summary>
    /// 记录当前是否自动寻路过程中自动战斗的状态
    /// </summary>
    /// <param name="bFlag"></param>
    public void SetAutocombat(bool bFlag)
    {
        // The bridge is written only on a change, while the local flag is set every time.
        if (bFlag != IsAutoCombat)
        {
            GfxLogicBrige.Instance.IsAutocombat = bFlag;
        }

        IsAutoCombat = bFlag;
    }
    /// <summary>
    /// iconID: 1-20, sex: 1 male 2 female
    /// </summary>
    public void SetHeadIcon(UISprite headIcon, int menPai, int sex)
    {
        // Builds the sprite name "touxiang_icon_" + menPai + "_0" + sex; menPai 3 and sex 2 give
        // touxiang_icon_3_02. A null sprite is ignored. The builder is taken from MyStrBuilder and
        // returned to it.
        if (null != headIcon)
        {
            StringBuilder vSB = MyStrBuilder.Get();
            vSB.Append("touxiang_icon_");vSB.Append(menPai.ToString());
            vSB.Append("_0"); vSB.Append( sex.ToString());

            string vIconName = vSB.ToString();
            MyStrBuilder.Recycle(vSB);

            headIcon.spriteName = vIconName;
        }
    }
    public void SetHeadIconHui(UISprite headIcon, int menPai, int sex)
    {
        if (null != headIcon)
        {
            StringBuilder vSB = MyStrBuilder.Get();
            vSB.Append("touxiang_icon_"); vSB.Append(menPai.ToString());
            vSB.Append("_0"); vSB.Append(sex.ToString());
            // Same name as SetHeadIcon with "_hui" appended, e.g. touxiang_icon_3_02_hui.
            vSB.Append("_hui");
            string vIconName = vSB.ToString();
            MyStrBuilder.Recycle(vSB);

            headIcon.spriteName = vIconName;
        }
    }

    /// <summary>
    /// Requires Awake to have created _processInput.
    /// </summary>
    public void ReleaseTouch()
    {
        _processInput.ReleaseTouch();
    }

    /// <summary>
    /// Drops entries that are null or whose gameObject is null, passing each to ComponentFactory
    /// for removal; the i-- keeps the index on the entry that slid into the removed slot.
    /// </summary>
    public void CheckCombineSmrMgrList()
    {
        if (m_CombineSmrMgrList == null)
            return;

        for (int i = 0; i < m_CombineSmrMgrList.Count; i++)
        {
            if (m_CombineSmrMgrList[i] == null || m_CombineSmrMgrList[i].gameObject == null)
            {
                ComponentFactory.Inst.RemoveComponent(m_CombineSmrMgrList[i]);
                m_CombineSmrMgrList.RemoveAt(i);
                i--;
            }
        }
    }

    /// <summary>
    /// Null is ignored, and a manager without a gameObject is removed through ComponentFactory
    /// instead of being added. Otherwise the list is pruned and the manager is added once.
    /// </summary>
    public void AddCombineSmrMgrList(CombineSmrMgr csm)
    {
        if (csm == null)
            return;

        if (csm.gameObject == null)
        {
            ComponentFactory.Inst.RemoveComponent(csm);
            return;
        }

        if (m_CombineSmrMgrList == null)
        {
            m_CombineSmrMgrList = new List<CombineSmrMgr>();
        }
        CheckCombineSmrMgrList();
        if (!m_CombineSmrMgrList.Contains(csm))
        {
            CheckCombineSmrMgrList();
            m_CombineSmrMgrList.Add(csm);
        }
    }

    #region 物品刷新红点
    /// <summary>
    /// -1 means no check is pending; any other value is the Time.time deadline that ObjUpdate
    /// compares against.
    /// </summary>
    private float m_fDelayOnItemDel = -1;
    /// <summary>
    /// Each call moves the deadline to 3 seconds from now, so a burst of deletions fires a single
    /// red-point check 3 seconds after the last one.
    /// </summary>
    public void OnItemDelete()
    {
        m_fDelayOnItemDel = Time.time + 3;
    }
    //原来3秒后判断红点非常好。修改bug：14512
    public void DelayOnItemDelete()
    {
        // Fires the full red-point check; ObjUpdate calls it once the deadline passes.
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }

    private float m_fDelayOnItemAdd = -1;
    /// <summary>
    /// Same debounce as OnItemDelete, checked by ObjUpdate without a switch.
    /// </summary>
    public void OnItemAdd()
    {
        m_fDelayOnItemAdd = Time.time + 3;
    }
    /// <summary>
    /// Fires Event_CheckAllRedPoint, Event_UpdateShouHuInfo and Event_BlessingRoleRed together, in
    /// that order.
    /// </summary>
    public void DelayOnItemAdd()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShouHuInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_BlessingRoleRed);
    }
    #endregion

    /// <summary>
    /// 设置头顶文本高度
    /// </summary>
    /// <param name="bill"></param>
    public void BillSetAttr(BillBoard bill)
    {
        // Needs ActiveScene to be set. The main camera is copied when present, then the first
        // match sets fDeltaHeight. The order is: the main player or a jump-bridge bill, Obj_NPC,
        // Obj_OtherPlayer, Obj_GroupPoint, Obj_StarSoul, Obj_MaiDianStarSoul, Obj_WarPet,
        // Obj_XingHun. If nothing matches, fDeltaHeight keeps its old value.
        if (GameManager.gameManager.ActiveScene.MainCamera != null) // 活动场景主相机信息
        {
            bill.MainCarmra = GameManager.gameManager.ActiveScene.MainCamera;
        }

        // Without a main player nothing further is set, even for NPCs.
        Obj_MainPlayer vMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vMainPlayer == null)
        {
            return;
        }
        if (bill.m_BindObj == null)
        {
            return;
        }

        // A jump-bridge bill uses the main player's heights whatever object it is bound to;
        // players add mount and flight name-board heights to their own offset.
        if (bill.m_BindObj == vMainPlayer.gameObject || bill.IsJumpBridge)
        {
            bill.fDeltaHeight = vMainPlayer.DeltaHeight + vMainPlayer.GetMountNameBoardHeight() + vMainPlayer.GetFlyNameBoardHeight();
            return;
        }

        // The NPC, other-player and group-point lookups go through ObjFactory, while the later
        // ones go through ComponentFactory.
        Obj_NPC vNpc = ObjFactory.Inst.GetComponent<Obj_NPC>(bill.m_BindObj);
        if (vNpc != null)
        {
            bill.fDeltaHeight = vNpc.DeltaHeight;
            return;
        }

        Obj_OtherPlayer vOtherPlayer = ObjFactory.Inst.GetComponent<Obj_OtherPlayer>(bill.m_BindObj);
        if (vOtherPlayer != null)
        {
            bill.fDeltaHeight = vOtherPlayer.DeltaHeight + vOtherPlayer.GetMountNameBoardHeight() + vOtherPlayer.GetFlyNameBoardHeight();
            return;
        }

        Obj_GroupPoint vObjGp = ObjFactory.Inst.GetComponent<Obj_GroupPoint>(bill.m_BindObj);
        if (vObjGp != null)
        {
            bill.fDeltaHeight = vObjGp.GetDeltaHeight();
            return;
        }

        Obj_StarSoul vObjStar = ComponentFactory.Inst.GetComponent<Obj_StarSoul>(bill.m_BindObj);
        if (vObjStar != null)
        {
            bill.fDeltaHeight = vObjStar.GetDeltaHeight();
            return;
        }

        Obj_MaiDianStarSoul vObjMaiStar = ComponentFactory.Inst.GetComponent<Obj_MaiDianStarSoul>(bill.m_BindObj);
        if (vObjMaiStar != null)
        {
            bill.fDeltaHeight = vObjMaiStar.GetDeltaHeight();
            return;
        }

        Obj_WarPet vObjWarPet = ComponentFactory.Inst.GetComponent<Obj_WarPet>(bill.m_BindObj);
        if (vObjWarPet != null)
        {
            bill.fDeltaHeight = vObjWarPet.GetDeltaHeight();
            return;
        }

        Obj_XingHun vObjXinghun = ComponentFactory.Inst.GetComponent<Obj_XingHun>(bill.m_BindObj);
        if (vObjXinghun != null)
        {
            bill.fDeltaHeight = vObjXinghun.GetDeltaHeight();
            return;
        }
    }

    /// <summary>
    /// Only in SCENEID_ShenHun, this shows effect 800124; ShowSceneEffect recycles the pooled list.
    /// </summary>
    private void LoadSceneEffect()
    {
        if (GameManager.gameManager.RunningScene == (int)GameDefine_Globe.SCENE_ID.SCENEID_ShenHun)
        {
            List<int> sceneEffectList = MyListPool<int>.Get();
            sceneEffectList.Add(800124);
            ShowSceneEffect(sceneEffectList);
        }
    }

    /// <summary>
    /// Only in SCENEID_ShenHun, this removes four effects, including the one LoadSceneEffect shows.
    /// </summary>
    public void UnLoadSceneEffect()
    {
        if (GameManager.gameManager.RunningScene == (int)GameDefine_Globe.SCENE_ID.SCENEID_ShenHun)
        {
            List<int> sceneEffectList = MyListPool<int>.Get();
            sceneEffectList.Add(800124);
            sceneEffectList.Add(800120);
            sceneEffectList.Add(800121);
            sceneEffectList.Add(800122);
            RemoveSceneEffect(sceneEffectList);
        }
    }


    public bool m_bChangeMeshData = true; // 自己的装备数据是否修改过？用于界面刷新

    /// <summary>
    /// BackToLogin sets this back to true before returning to the login scene.
    /// </summary>
    public bool IsFisrtEnterGame = true;
}
