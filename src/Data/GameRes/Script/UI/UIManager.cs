/*
 * Tracks every open game window in one dictionary per display layer, each parented under its own
 * root below the scene's UI Root. ShowUI counts the request in m_dicWaitLoad, then reuses a hidden
 * cached or resident object or queues an asynchronous load. DoAddUI attaches the logic component
 * registered for the window name, parents the object, sets NGUI depths and runs the open callback.
 * CloseUI reverses this, keeping the hidden object in m_dicCacheUI or recycling it, and a normal
 * pop close can reopen the previous pop window from the m_CacheLastUIIds back stack. Static
 * helpers format attribute values, parse colours and pick atlas sprites. Awake must run before any
 * of it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The class derives from nothing, so Unity never calls its Awake or Update. Its owner has to call
/// Awake once before any static entry point is used, because those entry points read m_instance.
/// </summary>
public class UIManager
{
    /// <summary>
    /// Layer roots are found or created in Awake. Each dictionary below holds the windows parented
    /// under the matching root, except that tip and top windows share TipUIRoot and m_dicTipUI.
    /// </summary>
    public Transform BaseUIRoot;
    private Transform PopUIRoot;
    private Transform StoryUIRoot;
    private Transform TipUIRoot;
    private Transform MenuPopUIRoot;
    private Transform MessageUIRoot;
    private Transform DeathUIRoot;
    /// <summary>
    /// Template object created on the first CreateEmptyNode call. Each empty node is cloned from
    /// it.
    /// </summary>
    private GameObject emptyPrefab;
    /// <summary>
    /// Set only when the base window with path id 293 is added in DoAddUI. Until then ShowNoLimitUI
    /// returns without doing anything.
    /// </summary>
    private Transform NoLimitUI;
    private Dictionary<string, GameObject> m_dicTipUI;
    private Dictionary<string, GameObject> m_dicBaseUI;
    private Dictionary<string, GameObject> m_dicPopUI;
    private Dictionary<string, GameObject> m_dicStoryUI;
    private Dictionary<string, GameObject> m_dicMenuPopUI;
    private Dictionary<string, GameObject> m_dicMessageUI;
    private Dictionary<string, GameObject> m_dicDeathUI;
    /// <summary>
    /// Windows that were closed or displaced but kept alive and inactive for reuse, keyed by window
    /// name. ShowUI moves an entry back into its layer dictionary instead of reloading it, except
    /// on IsLowIOS devices, which never take this path.
    /// </summary>
    private Dictionary<string, GameObject> m_dicCacheUI;
    /// <summary>
    /// Window names added through AddMask. IsFilterInput subtracts their count from SubUICount, so
    /// these windows do not count as blocking input. The list allows duplicates, and RemoveMask
    /// takes out one occurrence per call.
    /// </summary>
    private List<string> m_SubUIMask;
    /// <summary>
    /// Logic components created for windows. AddUIComponentBase keeps each component at most once.
    /// </summary>
    private List<ComponentBase> m_UiComponents;
    /// <summary>
    /// Back stack of pop window ids. SetCacheUIId pushes an id when opening a new pop window
    /// destroys the old one. A normal pop close pops the top id and reopens that window through
    /// RunCacheUI.
    /// </summary>
    public Stack<int> m_CacheLastUIIds;
    /// <summary>
    /// Tab or page value remembered per UI id. AddCacheUIInfo writes it under m_CurUIId, and a
    /// normal pop close removes the entry for m_CurUIId.
    /// </summary>
    public Dictionary<int, int> m_CacheLastUIInfo;
    /// <summary>
    /// Item key remembered per UI id by AddCacheClickedEquip. DelCacheClickedEquip drops it when
    /// the pop window with that id closes normally.
    /// </summary>
    public Dictionary<int, long> m_CacheLastUIEquipList;
    private bool haveSopThreeTipPanel;
    /// <summary>
    /// Objects of windows whose path ids are listed in m_dicResidentUIId. TryDestroyUI stores them
    /// here on close, and ShowUI hands them back to m_dicPopUI without a reload.
    /// </summary>
    private Dictionary<string, GameObject> m_dicResidentUI;
    private List<int> m_dicResidentUIId;
    private Transform _transUIRoot;
    private GameObject _goUIRoot;
    public GameObject CurUIItem;
    public Transform _mainCam;
    /// <summary>
    /// Scratch list reused by OnLoadNewPopUI to collect keys. A dictionary cannot be changed while
    /// it is being enumerated, so removal happens after the loop.
    /// </summary>
    private List<string> objToRemove;
    public GameObject ClickEffect;
    private static UIManager m_instance;
    private const int GCCollectTime = 1;
    private float m_TotalTime;
    private float m_TotalTime_Check;
    private int nCountGC;
    private float fTimeLastGC;

    /// <summary>
    /// Fallback map from window name to a component type. DoAddUI adds that type with AddComponent
    /// when the name has no entry in m_dicUILogic_ex. Awake replaces both of these dictionaries
    /// with fresh instances, so only entries added from Awake onward are kept.
    /// </summary>
    private Dictionary<string, System.Type> m_dicUILogic = new Dictionary<string, System.Type>();
    private Dictionary<string, System.Type> m_dicUILogic_ex = new Dictionary<string, System.Type>();
    /// <summary>
    /// Reference count per window name for open requests that have not finished. ShowUI increments
    /// it, CloseUI decrements it and deletes the entry at zero, and DoAddUI removes the whole entry
    /// when the window arrives. If the entry is already gone at that point, the loaded object is
    /// recycled instead of being shown.
    /// </summary>
    private Dictionary<string, int> m_dicWaitLoad = new Dictionary<string, int>();
    /// <summary>
    /// Id of the latest one-shot CheckPopUIDic timer. Each DoAddUI call overwrites it; -1 means no
    /// timer has been created yet.
    /// </summary>
    private int timerId = -1;
    /// <summary>
    /// Id of the pop window most recently requested through ShowUI. The tab cache and the
    /// clicked-equip cache both use it as their key.
    /// </summary>
    public int m_CurUIId = -1;
    /// <summary>
    /// Scratch list reused by CheckPopUIDic for keys whose objects have been destroyed.
    /// </summary>
    private List<string> vDelList = new List<string>();
    /// <summary>
    /// Cache of colours parsed by getColorByString, keyed by the exact hex string that was passed
    /// in. Strings of the wrong length are not stored.
    /// </summary>
    public Dictionary<string, Color> colorDic = new Dictionary<string, Color>();

    /// <summary>
    /// Set to true by InitAtlas after it fills the four atlas lists below. The lists are appended
    /// to, not replaced, so a second InitAtlas call adds the same atlases again.
    /// </summary>
    public static bool IsPublicAtlasInitFinish = false;
    public static List<UIAtlas> mItemIconAtlas = new List<UIAtlas>();
    public static List<UIAtlas> mSkillIconAtlasList = new List<UIAtlas>();
    public static List<UIAtlas> mTitleIconAtlas = new List<UIAtlas>();
    public static List<UIAtlas> mMainUIAtlasList = new List<UIAtlas>();

    /// <summary>
    /// Does no setup. Every collection except the field initialisers is created in Awake.
    /// </summary>
    public UIManager()
    {
    }

    /// <summary>
    /// Maps each window name to the logic component type that DoAddUI creates for it and
    /// RemoveComponentBase removes. The name must equal the loaded window object's name.
    /// Dictionary.Add throws on a repeated key, so each name may appear only once and this method
    /// can run only once per dictionary. Several names may share one type.
    /// </summary>
    private void RegisterUILogic()
    {
        m_dicUILogic_ex.Add("LoginUI", typeof(LoginUI));
        m_dicUILogic_ex.Add("RealmUI", typeof(RealmRootUI));
        m_dicUILogic_ex.Add("MiniMapPanel", typeof(MiniMapPanel));
        m_dicUILogic_ex.Add("SelectSceneMirror", typeof(UISelectSceneMirror));
        m_dicUILogic_ex.Add("ShiLiZhanMapPanel", typeof(ShiLiZhanMapPanel));
        m_dicUILogic_ex.Add("TowerUI", typeof(TowerPanel));
        m_dicUILogic_ex.Add("WingUI", typeof(WingPanel));
        m_dicUILogic_ex.Add("UnLockNewFuWenPanel", typeof(UnLockNewFuWenPanel));
        m_dicUILogic_ex.Add("TowerCountDownEnterPanel", typeof(TowerCountDownEnterPanel));
        m_dicUILogic_ex.Add("PlacardUI", typeof(PlacardUI));
        m_dicUILogic_ex.Add("MainPlayPropertyRoot", typeof(MainPlayerPropertyPanel));
        m_dicUILogic_ex.Add("AchievementNotify", typeof(AchievementNotify));
        m_dicUILogic_ex.Add("AchvItemClickMenuPanel", typeof(AchvItemClickMenuPanel));
        m_dicUILogic_ex.Add("SectionRewardPanel", typeof(SectionRewardPanel));
        m_dicUILogic_ex.Add("PveCopyEndUI", typeof(PveCopyEndUI));
        m_dicUILogic_ex.Add("ShenQiShenWang", typeof(ShenQiShenWangPanel));
        m_dicUILogic_ex.Add("FindTwicePanel", typeof(FindTwicePanel));
        m_dicUILogic_ex.Add("OperationActivityUI", typeof(OperationActivityUILogic));
        m_dicUILogic_ex.Add("JingXiXianGouUI", typeof(JingXiXianGouUI));
        m_dicUILogic_ex.Add("JingXiXianGouUnit", typeof(JingXiXianGouUnit));
        m_dicUILogic_ex.Add("FuLiDaTing", typeof(FuLiDaTingPanel));
        m_dicUILogic_ex.Add("BenYuanMainUI", typeof(BenYuanMainUI));
        m_dicUILogic_ex.Add("BenYuanStepUpUI", typeof(BenYuanStepUpUI));
        m_dicUILogic_ex.Add("BenYuanLevelUpUI", typeof(BenYuanQiangHuaPanel));
        m_dicUILogic_ex.Add("BenYuanSellUI", typeof(BenYuanSellUI));
        m_dicUILogic_ex.Add("CreateGuild", typeof(CreatGuildPanel));
        m_dicUILogic_ex.Add("GuildChooseUI", typeof(GuildChooseTabUI));
        m_dicUILogic_ex.Add("GuildUI", typeof(GuildListPanel));
        m_dicUILogic_ex.Add("DonationPanel", typeof(DonationPanel));
        m_dicUILogic_ex.Add("GuildBattleEndUI", typeof(GuildBattleEndUILogic));
        m_dicUILogic_ex.Add("GuildBattleUI", typeof(GuildBattlePanelLogic));
        m_dicUILogic_ex.Add("GuildBattleWSUI", typeof(GuildBattleWSUI));
        m_dicUILogic_ex.Add("GuildBoss", typeof(GuildBossUI));
        m_dicUILogic_ex.Add("GuildShopUI", typeof(GuildShopUI));
        m_dicUILogic_ex.Add("GuildDinner", typeof(GuildDinnerUI));
        m_dicUILogic_ex.Add("GuildFormationUpgrade", typeof(GuildFormationUpgradeUI));
        m_dicUILogic_ex.Add("GuildHornUI", typeof(GuildHornUI));
        m_dicUILogic_ex.Add("GuildLuckyPacket", typeof(GuildLuckyPacketUI));
        m_dicUILogic_ex.Add("GuildManager", typeof(GuildManagerUI));
        m_dicUILogic_ex.Add("GuildMemberPopTip", typeof(GuildMemberPopTip));
        m_dicUILogic_ex.Add("GuildTeamTip", typeof(GuildGroupMemTip));
        m_dicUILogic_ex.Add("GuildWarehouseMustItem", typeof(GuildWarehouseMustItem));
        m_dicUILogic_ex.Add("GuildWarehouseUI", typeof(GuildWarehousePanel));
        m_dicUILogic_ex.Add("TipBangCreator", typeof(GuildCretorTip));
        m_dicUILogic_ex.Add("TipChangeGuildName", typeof(TipChangeGuildName));
        m_dicUILogic_ex.Add("AddOrDelFriendPanel", typeof(AddOrDelPanelLogic));
        m_dicUILogic_ex.Add("FriendUI", typeof(FriendPanel));
        m_dicUILogic_ex.Add("BossCopyScene", typeof(BossCopyScene));
        m_dicUILogic_ex.Add("InBossCopyScene", typeof(BossCopySceneInfo));
        m_dicUILogic_ex.Add("DailyRechargePanel", typeof(DailyRechargeLogic));
        m_dicUILogic_ex.Add("DailySgin", typeof(DailySignPanel));
        m_dicUILogic_ex.Add("UIOfflineReward", typeof(UIOfflineReward));
        m_dicUILogic_ex.Add("wish", typeof(Wish));
        m_dicUILogic_ex.Add("BloodCulture", typeof(BloodCultureLogic));
        m_dicUILogic_ex.Add("BloodShowByMission", typeof(BloodShowUI));
        m_dicUILogic_ex.Add("BloodTips", typeof(BloodTips));
        m_dicUILogic_ex.Add("XianYuMainPanel", typeof(XianYuMainPanel));
        m_dicUILogic_ex.Add("LuckyRollShowPanel", typeof(LuckyRollShowPanel));
        m_dicUILogic_ex.Add("JuLingEnterPanel", typeof(JuLingCopySceneEnterPanel));
        m_dicUILogic_ex.Add("TipJulingEnter", typeof(TipJulingEnter));
        m_dicUILogic_ex.Add("LuckyRollPanelNew", typeof(LuckyRollPanelLogicNew));
        m_dicUILogic_ex.Add("LuckyRollActivityTip", typeof(LuckyRollActivityTip));
        m_dicUILogic_ex.Add("MissionRoot", typeof(MissionLogic));
        m_dicUILogic_ex.Add("NpcDialogRoot", typeof(NpcDialogLogic));
        m_dicUILogic_ex.Add("ItemMissionRoot", typeof(ItemMissionLogic));
        m_dicUILogic_ex.Add("StarSoulUIRoot", typeof(StarSoulUILogic));
        m_dicUILogic_ex.Add("TipEquipTunShi", typeof(TipEquipTunShi));
        m_dicUILogic_ex.Add("TipStarSoulMessage", typeof(TipStarSoulMessageLogic));
        m_dicUILogic_ex.Add("StarSoulSelectPanel", typeof(StarSoulSelectPanel));
        m_dicUILogic_ex.Add("YokeInfoPanel", typeof(YokeInfoPanel));
        m_dicUILogic_ex.Add("StarsoulUnlockPanel", typeof(StarSoulUnlockPanel));
        m_dicUILogic_ex.Add("TipLadderMission", typeof(TipLadderMission));
        m_dicUILogic_ex.Add("NewStarSoulUI", typeof(NewStarSoulUIControl));
        m_dicUILogic_ex.Add("StarSoulRoll", typeof(NewStarSoulRoll));
        m_dicUILogic_ex.Add("TeZhiBagUI", typeof(TeZhiBagUILogiccs));
        m_dicUILogic_ex.Add("TeZhiBaseAttrTip", typeof(TeZhiBaseAttrTip));
        m_dicUILogic_ex.Add("TeZhiFenJieTip", typeof(TeZhiFenJieTip));
        m_dicUILogic_ex.Add("TeZhiFenJieUI", typeof(TeZhiFenJieUILogic));
        m_dicUILogic_ex.Add("TeZhiMaxLvlTip", typeof(TeZhiMaxLvlTipcs));
        m_dicUILogic_ex.Add("TeZhiQiangHuaUI", typeof(TeZhiQiangHuaUI));
        m_dicUILogic_ex.Add("TipNewStarSoulEquip", typeof(TipNewStarSoulEquip));
        m_dicUILogic_ex.Add("TipResetZhuanJing", typeof(TipResetZhuanJing));
        m_dicUILogic_ex.Add("TipTeZhiItem", typeof(TipTeZhiItem));
        m_dicUILogic_ex.Add("TipTeZhiSkillItem", typeof(TipTeZhiSkillItem));
        m_dicUILogic_ex.Add("ZhuanJingBagUI", typeof(ZhuanJingFenJieBagLogic));
        m_dicUILogic_ex.Add("ShouHuChange", typeof(ShouHuChange));
        m_dicUILogic_ex.Add("ShouHuRenewUI", typeof(ShouHuRenew));
        m_dicUILogic_ex.Add("GuShenUI", typeof(GuShenUILogic));
        m_dicUILogic_ex.Add("GuShenZhuZhanTip", typeof(GuShenZhuZhanTip));
        m_dicUILogic_ex.Add("TipGuShenEquip", typeof(TipGuShenEquip));
        m_dicUILogic_ex.Add("TipGuShenEquipCompare", typeof(TipGuShenEquipCompare));
        m_dicUILogic_ex.Add("GuShenAttrSource", typeof(GuShenAttrSource));
        m_dicUILogic_ex.Add("GuShenDecomposeTip", typeof(GuShenDecomposeTip));
        m_dicUILogic_ex.Add("GuShenLevelUpTip", typeof(GuShenLevelUpTip));
        m_dicUILogic_ex.Add("TipGuShenDiamondEquip", typeof(TipGuShenDiamondEquip));
        m_dicUILogic_ex.Add("TipGuShenItem", typeof(TipGuShenItem));
        m_dicUILogic_ex.Add("GuShenDiamondBagTip", typeof(GuShenDiamondBagTip));
        m_dicUILogic_ex.Add("GuShenDiamondSuitTip", typeof(GuShenDiamondSuitTip));
        m_dicUILogic_ex.Add("ChangeJobSkillTip", typeof(ChangeJobSkillTip));
        m_dicUILogic_ex.Add("HunGeTips", typeof(HunGeTips));
        m_dicUILogic_ex.Add("MingGeTips", typeof(MingGeTips));
        m_dicUILogic_ex.Add("StageDialog", typeof(ChangeJobStageDialog));
        m_dicUILogic_ex.Add("ZhuanZhiUI", typeof(ChangeJobLogic));
        m_dicUILogic_ex.Add("ChangeJob6Tip", typeof(ChangeJob6Tip));
        m_dicUILogic_ex.Add("YuanShenTips", typeof(YuanShenTips));
        m_dicUILogic_ex.Add("ChangeJob8Tips", typeof(ChangeJob8Tips));
        m_dicUILogic_ex.Add("Team", typeof(TeamRootUILogic));
        m_dicUILogic_ex.Add("PetUI", typeof(PetTabCtrlLogic));
        m_dicUILogic_ex.Add("FittingUI", typeof(FittingMainLogic));
        m_dicUILogic_ex.Add("SpecialFittingUI", typeof(SpecialFittingUILogic));
        m_dicUILogic_ex.Add("TipEnterCopyScene", typeof(TipEnterCopySceneUILogic));
        m_dicUILogic_ex.Add("FreeViewUI", typeof(FreeViewCameraLogic));
        m_dicUILogic_ex.Add("SelectRoleRoot", typeof(SelectRoleUILogic));
        m_dicUILogic_ex.Add("GameSetUpUI", typeof(GameSetUpLogic));
        m_dicUILogic_ex.Add("ArtifactUI", typeof(ArtifactUILogic));
        m_dicUILogic_ex.Add("NewActivityUI", typeof(ActivityUIControl));
        m_dicUILogic_ex.Add("TipActivity", typeof(PopTipActivity));
        m_dicUILogic_ex.Add("ActivityStepRewardUI", typeof(ActivityStepRewardUILogic));
        m_dicUILogic_ex.Add("FuLi", typeof(FuLiPanel));
        m_dicUILogic_ex.Add("CopyScenEnterUI", typeof(CopySceneEnterControlLogic));
        m_dicUILogic_ex.Add("Level2PwdForceLock", typeof(Level2PwdForceLock1Panel));
        m_dicUILogic_ex.Add("TipGotoGuaJi", typeof(TipGotoOffLineCard));
        m_dicUILogic_ex.Add("TipBuyCopySceneCount", typeof(TipButCopySceneCountLogic));
        m_dicUILogic_ex.Add("YingYanRoot", typeof(YingYanUILogic));
        m_dicUILogic_ex.Add("YingYanStartRoot", typeof(YingYanStartLogic));
        m_dicUILogic_ex.Add("MemoryChallengeUI", typeof(MemoryChallengeLogic));
        m_dicUILogic_ex.Add("MergeActivity", typeof(MergeActivityPanel));
        m_dicUILogic_ex.Add("TipMopUp", typeof(TipMopUpLogic));
        m_dicUILogic_ex.Add("MopUpUI", typeof(MopUpUILogic));
        m_dicUILogic_ex.Add("TempLeavePanel", typeof(TempLeavePanel));
        m_dicUILogic_ex.Add("CsShop", typeof(CsShop));
        m_dicUILogic_ex.Add("TipHuanYing", typeof(TipHuanYingLogic));
        m_dicUILogic_ex.Add("NewAuctionUI", typeof(NewAuctionUIControl));
        m_dicUILogic_ex.Add("NewAuctionBuyTip", typeof(NewAuctionBuyTip));
        m_dicUILogic_ex.Add("NewAuctionItemTip", typeof(NewAuctionItemTip));
        m_dicUILogic_ex.Add("TipAuctionPassword", typeof(TipAuctionPassword));
        m_dicUILogic_ex.Add("DealRecordPanel", typeof(RealRecordPanelLogic));
        m_dicUILogic_ex.Add("ActivityAvatarUI", typeof(ActivityAvatarUI));
        m_dicUILogic_ex.Add("WeekPlanUI", typeof(WeekPlanUILogic));
        m_dicUILogic_ex.Add("LimitSpecialDiscount", typeof(LimitSpecialDiscount));
        m_dicUILogic_ex.Add("PurchaseAndRestitutUI", typeof(PurchaseAndRestitutUI));
        m_dicUILogic_ex.Add("QianKunDuoBaoUI", typeof(QianKunDuoBaoUI));
        m_dicUILogic_ex.Add("AcTreasureHuntMainPanel", typeof(AcTreasureHuntMainPanel));
        m_dicUILogic_ex.Add("TipAcTreasPreview", typeof(TipAcTreasPreview));
        m_dicUILogic_ex.Add("MondayLuckDrawUI", typeof(MondayLuckDrawPanel));
        m_dicUILogic_ex.Add("MondayLuckDrawSelectItemUI", typeof(MondayLuckDrawSelectItemPanel));
        m_dicUILogic_ex.Add("MondayLuckDrawShowPanel", typeof(MondayLuckDrawShowPanel));
        m_dicUILogic_ex.Add("SkillLevelUpRoot", typeof(SkillTabCtrlLogic));
        m_dicUILogic_ex.Add("SevenGiftPanel", typeof(SevenGiftPanel));
        m_dicUILogic_ex.Add("WorldBossUI", typeof(WorldBossUILogic));
        m_dicUILogic_ex.Add("TipGotoWorldBoss", typeof(TipGotoWorldBossUILogic));
        m_dicUILogic_ex.Add("TreasureUI", typeof(TreasureUI));
        m_dicUILogic_ex.Add("MoDuoPanel", typeof(MoDuoDSLogic));
        m_dicUILogic_ex.Add("VIPMainPanel", typeof(VIPMainPanel));
        m_dicUILogic_ex.Add("FirstRechargePanel", typeof(FirstRecharge));
        m_dicUILogic_ex.Add("FirstRechargeTip", typeof(FirstRechargeTip));
        m_dicUILogic_ex.Add("TipRecharge", typeof(TipRecharge));
        m_dicUILogic_ex.Add("VipRenew", typeof(VipRenew));
        m_dicUILogic_ex.Add("TipJuHunZH", typeof(TipJuHunZhaoHuan));
        m_dicUILogic_ex.Add("TipJunSaoDang", typeof(TipSaoDangByJh));
        m_dicUILogic_ex.Add("TipJuHun", typeof(TipJuHunItem));
        m_dicUILogic_ex.Add("ShenShouUI", typeof(ShenShouUIRoot));
        m_dicUILogic_ex.Add("TipPetEquip", typeof(TipPetEquip));
        m_dicUILogic_ex.Add("TipPetEquipCompare", typeof(TipPetEquipCompare));
        m_dicUILogic_ex.Add("ShouHuangXiSkillTip", typeof(ShouHuangXiSkillTip));
        m_dicUILogic_ex.Add("RuneUI", typeof(RuneControlUILogic));
        m_dicUILogic_ex.Add("ExpBlessing", typeof(ExpBlessing));
        m_dicUILogic_ex.Add("LevelSeal", typeof(LevelSeal));
        m_dicUILogic_ex.Add("FlowerUI", typeof(FlowerMainUI));
        m_dicUILogic_ex.Add("QianFaRank", typeof(QianFaRankUILogic));
        m_dicUILogic_ex.Add("PeiShiUI", typeof(PeiShiUILogic));
        m_dicUILogic_ex.Add("RankUI", typeof(RankUILogic));
        m_dicUILogic_ex.Add("TipEmotion", typeof(TipEmotion));
        m_dicUILogic_ex.Add("CommonItemTips", typeof(CommonItemTipsUILogic));
        m_dicUILogic_ex.Add("CommonEquipTips", typeof(CommonEquipTipsUILogic));
        // StarSoulTips is a separate window name that gets the same logic type as CommonItemTips.
        m_dicUILogic_ex.Add("StarSoulTips", typeof(CommonItemTipsUILogic));
        m_dicUILogic_ex.Add("TipInvite", typeof(TipInvite));
        m_dicUILogic_ex.Add("TipPkState", typeof(TipPkState));
        m_dicUILogic_ex.Add("OnlyGetPathTips", typeof(OnlyGetPathTipsUILogic));
        m_dicUILogic_ex.Add("BulkBuyTip", typeof(BulkBuyTipsUILogic));
        m_dicUILogic_ex.Add("DrawUIRoot", typeof(DrawUILogic));
        m_dicUILogic_ex.Add("PlayerDetail", typeof(PlayerDetailLogic));
        m_dicUILogic_ex.Add("ShopTabLogic", typeof(ShopTabLogic));
        m_dicUILogic_ex.Add("TipWorldServer", typeof(TipWorldServer));
        m_dicUILogic_ex.Add("WorldServerUI", typeof(WorldServerUIControlcs));
        m_dicUILogic_ex.Add("TreasureShowPanel", typeof(TreasureShowPanel));
        m_dicUILogic_ex.Add("BinKeGuanLi", typeof(BinKeGuanLi));
        m_dicUILogic_ex.Add("DiJieYinYuan", typeof(DiJieYinYuan));
        m_dicUILogic_ex.Add("JieChuGuanXi", typeof(JieChuGuanXi));
        m_dicUILogic_ex.Add("JieHunLiuCheng", typeof(JieHunLiuCheng));
        m_dicUILogic_ex.Add("MarryAskPanel", typeof(AskMarryPanel));
        m_dicUILogic_ex.Add("MarryHongNiang", typeof(HongNiangPanel));
        m_dicUILogic_ex.Add("MarryJiNianRi", typeof(MarryJiNianRi));
        m_dicUILogic_ex.Add("MarryMainUI", typeof(MarryMainUI));
        m_dicUILogic_ex.Add("MarryYaoQing", typeof(MarryYaoQingPanel));
        m_dicUILogic_ex.Add("MarryYuYue", typeof(MarryYuYuePanel));
        m_dicUILogic_ex.Add("WoMenJieHunBa", typeof(WoMenJieHunBa));
        m_dicUILogic_ex.Add("WuNvUI", typeof(WuNvUI));
        m_dicUILogic_ex.Add("XinHunDaJi", typeof(XinHunDaJi));
        m_dicUILogic_ex.Add("YuYueChengGong", typeof(YuYueChengGong));
        m_dicUILogic_ex.Add("PetCriticalUI", typeof(PetCriticalUILogic));
        m_dicUILogic_ex.Add("GetNewModellUI", typeof(GetNewModelUILogic));
        m_dicUILogic_ex.Add("GoToCopySceneUI", typeof(GoToCopySceneUILogic));
        m_dicUILogic_ex.Add("GetArtifactUI", typeof(GetNewArtifactUILogic));
        m_dicUILogic_ex.Add("ZhiLiBiPinUI", typeof(ZhiLiBiPinUILogic));
        m_dicUILogic_ex.Add("Level2PwdUnLock", typeof(Level2PwdUnLockUILogic));
        m_dicUILogic_ex.Add("DanMuUI", typeof(DanMuUILogic));
        m_dicUILogic_ex.Add("KingMoBaiUI", typeof(KingMoBaiUILogic));
        m_dicUILogic_ex.Add("KingStart", typeof(KingStartLogic));
        m_dicUILogic_ex.Add("EndStory", typeof(EndStoryUILogic));
        m_dicUILogic_ex.Add("HelpTipsUI", typeof(HelpTipsUI));
        m_dicUILogic_ex.Add("LevelUpLabel", typeof(LevelUpLabelLogic));
        m_dicUILogic_ex.Add("MessageBox", typeof(MessageBoxLogic));
        m_dicUILogic_ex.Add("NpcDialogUI", typeof(MissionDialogue));
        m_dicUILogic_ex.Add("Relive", typeof(RelifeUILogic));
        m_dicUILogic_ex.Add("PicturePuzzleUI", typeof(PicturePuzzleUI));
        m_dicUILogic_ex.Add("FlyCutterUI", typeof(FlyCutterUI));
        m_dicUILogic_ex.Add("ShengLingCopySceneUI", typeof(ShengLingCopySceneUILogic));
        m_dicUILogic_ex.Add("TipShengLingDropBox", typeof(TipShengLingDropBox));
        m_dicUILogic_ex.Add("TipShengLingSpecialItem", typeof(TipShengLingSpecialItem));
        m_dicUILogic_ex.Add("TipShengLingSKillItem", typeof(TipShengLingSkillItem));
        m_dicUILogic_ex.Add("TheInheritUI", typeof(TheInheritUI));
        m_dicUILogic_ex.Add("BloodZY", typeof(BloodZYLogic));
        m_dicUILogic_ex.Add("ChangeMenPaiUI", typeof(ChangeMenPaiUILogic));
        m_dicUILogic_ex.Add("ChangeMenPaiEndUI", typeof(ChangeMenPaiEndUILogic));
        m_dicUILogic_ex.Add("KaiFuPaiHangUI", typeof(KaiFuActivityUI));
        m_dicUILogic_ex.Add("BuyGiftPanel", typeof(BuyGiftPanel));
        m_dicUILogic_ex.Add("SelectGiftsPanel", typeof(SelectGiftPanel));
        m_dicUILogic_ex.Add("CardGamePanelRoot", typeof(CardGamePanel));
        m_dicUILogic_ex.Add("CardTrainPanel", typeof(CardTrainPanel));
        m_dicUILogic_ex.Add("NewMainUI", typeof(NewMianUIControlLogic));
        m_dicUILogic_ex.Add("MissionBottomDesc", typeof(MissionBottomDesc));
        m_dicUILogic_ex.Add("BossShutUI", typeof(BossShutUILogic));
        m_dicUILogic_ex.Add("BrawlCSUI", typeof(BrawlCSUI));
        m_dicUILogic_ex.Add("UILoading", typeof(LoadingWindow));
        m_dicUILogic_ex.Add("LoadingEffect", typeof(LoadingEffectLogic));
        m_dicUILogic_ex.Add("OppoPrivilegeUI", typeof(OppoPrivilegeUI));
        m_dicUILogic_ex.Add("ChiJiEndUI", typeof(ChiJiEndUI));
        m_dicUILogic_ex.Add("ChiJiMainUI", typeof(ChiJiMainUI));
        m_dicUILogic_ex.Add("ChiJiRankUI", typeof(ChiJiRankUI));
        m_dicUILogic_ex.Add("ChiJiMap", typeof(KuaFuChiJiMapPanel));
        m_dicUILogic_ex.Add("JieSoulPanel", typeof(JieSoulStoneUILogic));
        m_dicUILogic_ex.Add("JieYuanAttrSource", typeof(JieYuanAttrSource));
        m_dicUILogic_ex.Add("JieYuanDecomposeUI", typeof(JieYuanDecomposeUI));
        m_dicUILogic_ex.Add("JieYuanLevelUpSource", typeof(JieYuanLevelUpSource));
        m_dicUILogic_ex.Add("JieYuanLevelUpUI", typeof(JieYuanLevelUpUI));
        m_dicUILogic_ex.Add("JieYuanMainUI", typeof(JieYuanMainUI));
        m_dicUILogic_ex.Add("JieYuanSuitUI", typeof(JieYuanSuitUI));
        m_dicUILogic_ex.Add("LingBaoDecompose", typeof(LingBaoDecompose));
        m_dicUILogic_ex.Add("LingBaoLevelUp", typeof(LingBaoLevelUp));
        m_dicUILogic_ex.Add("LingBaoQiLing", typeof(LingBaoQiLing));
        m_dicUILogic_ex.Add("YunGouUI", typeof(YunGouUILogic));
        m_dicUILogic_ex.Add("NoLimitUI", typeof(NoLimitUILogic));
        m_dicUILogic_ex.Add("MenuUIRoot", typeof(MenuUILogic));
        m_dicUILogic_ex.Add("UIEquipRing", typeof(UIEquipRing));
        m_dicUILogic_ex.Add("Target_Ladder", typeof(LadderTargetUILogic));
        m_dicUILogic_ex.Add("PvPContestPanel", typeof(PvPContestPanel));
        m_dicUILogic_ex.Add("RechargeAndCounsumePanel", typeof(RechargeAndConsumePanel));
        m_dicUILogic_ex.Add("VipActivate", typeof(VipActivatePanel));
        m_dicUILogic_ex.Add("VIPexpires", typeof(VipExpiresPanel));
        m_dicUILogic_ex.Add("VipProbation", typeof(VipProbation));
        m_dicUILogic_ex.Add("baoxiangShow", typeof(baoxiang));
        m_dicUILogic_ex.Add("PassiveSkillPanelRoot", typeof(PassiveSkillPanelLogic));
        m_dicUILogic_ex.Add("ActivityPanel", typeof(ActivityPanel));
        m_dicUILogic_ex.Add("Vip1GetUI", typeof(Vip1GetUI));
        m_dicUILogic_ex.Add("UIBag", typeof(UIBagCtrl));
        m_dicUILogic_ex.Add("UITemBag", typeof(UITmpBagCtrl));
        m_dicUILogic_ex.Add("RingTip", typeof(RingTips));
        m_dicUILogic_ex.Add("BagSetUpUI", typeof(BagSetUpUILogic));
        m_dicUILogic_ex.Add("SevenStarUI", typeof(SevenStarUILogic));
        m_dicUILogic_ex.Add("TipSevenStarEffect", typeof(TipSevenStarEffect));
        m_dicUILogic_ex.Add("TipQingXuan", typeof(TipQingXuanControl));
        m_dicUILogic_ex.Add("TipQingXuanSubmit", typeof(TipQingXuanSubmit));
        m_dicUILogic_ex.Add("TianDaoShengYuanDropBox", typeof(TianDaoShengYuanDropBox));
        m_dicUILogic_ex.Add("TianDaoShengYuan", typeof(TianDaoShengYuanPanel));
        m_dicUILogic_ex.Add("TianDaoShengYuanRank", typeof(TianDaoShengYuanRank));
        m_dicUILogic_ex.Add("TipChangeName", typeof(ChangeNameUILogic));
        m_dicUILogic_ex.Add("StarAttribute", typeof(StarAttribute));
        m_dicUILogic_ex.Add("TipSellItem", typeof(TipSellItemUILogic));
        m_dicUILogic_ex.Add("ExpCSUI", typeof(ExpCSUI));
        m_dicUILogic_ex.Add("EquipSource", typeof(EquipSource));
        m_dicUILogic_ex.Add("DiamondCompoundUI", typeof(DiamondCompoundPanel));
        m_dicUILogic_ex.Add("TattooUI", typeof(TattooPanel));
        m_dicUILogic_ex.Add("TipHuLing", typeof(TipHuLing));
        m_dicUILogic_ex.Add("TipStoneEffect", typeof(TipStoneEffect));
        m_dicUILogic_ex.Add("KneadFaceRoot", typeof(KneadFaceUILogic));
        m_dicUILogic_ex.Add("TipKneadfaceItem", typeof(TipKneadfaceItem));
        m_dicUILogic_ex.Add("ChuJiPingBi", typeof(ChuJiPingBiLogic));
        m_dicUILogic_ex.Add("GaojiPingBi", typeof(GaoJiPingBiLogic));
        m_dicUILogic_ex.Add("SkillTips", typeof(SkillTips));
        m_dicUILogic_ex.Add("CombatPetSkillTips", typeof(SkillTips));
        m_dicUILogic_ex.Add("GuideRoot", typeof(GuideLogic));
        m_dicUILogic_ex.Add("OpenFunctionUI", typeof(OpenFunctionUILogic));
        m_dicUILogic_ex.Add("ShowFunctionUI", typeof(ShowFunctionUI));
        m_dicUILogic_ex.Add("TipGetSkill", typeof(TipGetSkillLogic));
        m_dicUILogic_ex.Add("TipsBossAttr", typeof(TipsAttrUILogic));
        m_dicUILogic_ex.Add("TipsAttr", typeof(TipsAttrUILogic));
        m_dicUILogic_ex.Add("PkModeChange", typeof(PkModeChangeUI));
        m_dicUILogic_ex.Add("TipUp", typeof(TipUILogic));
        m_dicUILogic_ex.Add("TipFuncPer", typeof(TipFuncPer));
        m_dicUILogic_ex.Add("TipItemBatchUsed", typeof(PopBatchUsed));
        m_dicUILogic_ex.Add("OtherPlayerPropertUI", typeof(OtherPlayerPropertyUILogic));
        m_dicUILogic_ex.Add("TipsPropertyIntro", typeof(PropertyDetailInfo));
        m_dicUILogic_ex.Add("FireWorksTip", typeof(BuyFireWorksTips));
        m_dicUILogic_ex.Add("GMPanelRoot", typeof(GMPanelLogic));
        m_dicUILogic_ex.Add("LadderMatchUI", typeof(LadderUIControl));
        m_dicUILogic_ex.Add("LadderSmallResUI", typeof(LadderSmallResUILogic));
        m_dicUILogic_ex.Add("TipShenQi", typeof(TipShenQi));
        m_dicUILogic_ex.Add("LingGangMainUI", typeof(LingGangMainUI));
        m_dicUILogic_ex.Add("LingGangFenJieUI", typeof(LingGangFenJieUI));
        m_dicUILogic_ex.Add("LevelRewardUI", typeof(LevelRewardUI));
        m_dicUILogic_ex.Add("DestinyUI", typeof(DestinyUI));
        m_dicUILogic_ex.Add("TaiGuYiBaoMainUI", typeof(TaiGuYiBaoUILogic));
        m_dicUILogic_ex.Add("IapGiftPanel", typeof(IapGiftUILogic));
        m_dicUILogic_ex.Add("BuyGiftBox", typeof(BuyShenBingBoxUILogic));
        m_dicUILogic_ex.Add("OpenShenQiRenZhuTip", typeof(OpenShenQiRenZhuTip));
        m_dicUILogic_ex.Add("OpenKaiFuActivityTip", typeof(OpenKaiFuActivityTip));
        m_dicUILogic_ex.Add("CardTreasureHuntPanel", typeof(CardTreasureHuntPanel));
        m_dicUILogic_ex.Add("CardRankUI", typeof(CardRankUI));
        m_dicUILogic_ex.Add("MarryUIRoot", typeof(MarryUIRoot));
        m_dicUILogic_ex.Add("MarryTitleUI", typeof(MarryTitlePanel));
        m_dicUILogic_ex.Add("MarryTestUI", typeof(MarryTestUI));
        m_dicUILogic_ex.Add("OfflineUI", typeof(OfflineUILogic));
        // The online and offline message-box windows share OfflineUILogic, so both are handled by
        // the same type.
        m_dicUILogic_ex.Add("OfflineMessageBox", typeof(OfflineUILogic));
        m_dicUILogic_ex.Add("MarryLoverActivityPanel", typeof(MarryLoverActivityPanel));
        m_dicUILogic_ex.Add("RobotTeamMemberUI", typeof(TeamRobotMemberUI));
        m_dicUILogic_ex.Add("ChickenLittleUI", typeof(ChickenLittleUILogic));
        m_dicUILogic_ex.Add("ChickenLittleDailyMissionUI", typeof(ChickenLittleDailyMissionPanel));
        m_dicUILogic_ex.Add("ChickenLittleMysteriousGiftUI", typeof(ChickenLittleMysteriousGiftPanel));
        m_dicUILogic_ex.Add("ChickenLittleHowToPlayUI", typeof(ChickenLittleHowToPlayPanel));
        m_dicUILogic_ex.Add("ChickenLittleEndRankUI", typeof(ChickenLittleEndRankPanel));
        m_dicUILogic_ex.Add("ChickenLittleWaitRoom", typeof(ChickenLittleWaitRoom));
        m_dicUILogic_ex.Add("HomeShopUI", typeof(HomeShopUI));
        m_dicUILogic_ex.Add("XingYuXinYuangUI", typeof(XingYuUILogic));
        m_dicUILogic_ex.Add("XingYuGetRewardPanel", typeof(StarWishRewardShowPanel));
        m_dicUILogic_ex.Add("XinYuanRewardUI", typeof(XinYuanReward));
        m_dicUILogic_ex.Add("TipAcRedBag", typeof(TipAcRedBag));
        m_dicUILogic_ex.Add("AcRedBagPanel", typeof(AcRedBagPanel));
        m_dicUILogic_ex.Add("FindExpBallPanel", typeof(FindExpBallPanel));
        m_dicUILogic_ex.Add("JieYuanShopUI", typeof(JieYuanShopUI));
        m_dicUILogic_ex.Add("CoinScenEnterUI", typeof(CoinSceneEnterUI));
        m_dicUILogic_ex.Add("CoinCopy_Select", typeof(CoinSceneSelect));
        m_dicUILogic_ex.Add("GreetingCardUIRoot", typeof(GreetingCardUIRoot));
        m_dicUILogic_ex.Add("XiLianFubenEnterUI", typeof(XiLianFuBenEnterUI));
        m_dicUILogic_ex.Add("SealCopyScene", typeof(LevelSealCopySceneEnterPanelLogic));
        m_dicUILogic_ex.Add("CombatPetUI", typeof(CombatPetUI));
        m_dicUILogic_ex.Add("WarPetDecomposeUI", typeof(WarPetDecomposeUI));
        m_dicUILogic_ex.Add("CombatPetEquipDecomposeUI", typeof(CombatPetEquipDecomposeUILogic));
        m_dicUILogic_ex.Add("CombatPetEquipStrengthenPanel", typeof(CombatPetEquipStrengthenPanelLogic));
        m_dicUILogic_ex.Add("CombatPetEnterPanel", typeof(CombatPetCopySceneEnter));
        m_dicUILogic_ex.Add("ShenWangZhanJiaPanel", typeof(ShenWangZhanJiaUILogic));
        m_dicUILogic_ex.Add("ZhanJiaDecomposeUI", typeof(ZhanJiaDecomposeUI));
        m_dicUILogic_ex.Add("ZhanJiaSellUI", typeof(ZhanJiaSellUI));
        m_dicUILogic_ex.Add("ZhanJiaScene", typeof(ZhanJiaCSUILogic));
        m_dicUILogic_ex.Add("ZhanJiaCSShop", typeof(ZhanJiaCSShop));
        m_dicUILogic_ex.Add("ZhanJiaItemShop", typeof(ZhanJiaItemShop));
        m_dicUILogic_ex.Add("ZhanJiaCSNextTip", typeof(ZhanJiaCSNextTip));
        m_dicUILogic_ex.Add("BuyPaintPanel", typeof(BuyPaintPanel));
        m_dicUILogic_ex.Add("PaintRewardPreview", typeof(PaintRewardPreview));
        m_dicUILogic_ex.Add("PaintShowPanel", typeof(PaintShowPanel));
        m_dicUILogic_ex.Add("BuyPaintLevelPanel", typeof(BuyPaintLevelPanel));
        m_dicUILogic_ex.Add("AcWGQiBaoMainPanel", typeof(AcWGQiBaoMainPanel));
        m_dicUILogic_ex.Add("SoulPowerPanel", typeof(SoulPowerPanel));
        m_dicUILogic_ex.Add("SoulPowerDecomposeUI", typeof(SoulPowerDecomposeUI));
        m_dicUILogic_ex.Add("XingYun", typeof(XingYunUILogic));
        m_dicUILogic_ex.Add("TipXingYunMission", typeof(TipQiYuanMission));
        m_dicUILogic_ex.Add("ZhanBuXuanZe", typeof(SelectZhanBu));
        m_dicUILogic_ex.Add("ZhuTianBaoLunUI", typeof(ZhuTianBaoLunUILogic));
        m_dicUILogic_ex.Add("JiLingPanel", typeof(JiLingUILogic));
        m_dicUILogic_ex.Add("JLJingJiePanel", typeof(JiLingJingJieUI));
        m_dicUILogic_ex.Add("JLQiLingPanel", typeof(JiLingQiLingUILogic));
        m_dicUILogic_ex.Add("JLTianMingPanel", typeof(JiLingTianMingUILogic));
        m_dicUILogic_ex.Add("JLWuHunPanel", typeof(JiLingWuHunUILogic));
        m_dicUILogic_ex.Add("JiLingMapTips", typeof(JiLingMapTips));
        m_dicUILogic_ex.Add("JiLingAllAttrTip", typeof(JiLingAllAttrTipLogic));
        m_dicUILogic_ex.Add("JiLingAttr", typeof(JiLingAttrLogic));
        m_dicUILogic_ex.Add("JLQiLingDecompose", typeof(JLQiLingDecomposeLogic));
        m_dicUILogic_ex.Add("JLTianMingDecompose", typeof(JLTianMingDecomposeLogic));
        m_dicUILogic_ex.Add("CardExpandDecomposeUI", typeof(CardExpandDecomposeUI));
        m_dicUILogic_ex.Add("DiamondMainPanel", typeof(DiamondMainPanel));
        m_dicUILogic_ex.Add("DiaGongZhenAttr", typeof(DiaGongZhenAttr));
        m_dicUILogic_ex.Add("YuanShenMainUI", typeof(YuanShenMainUI));
        m_dicUILogic_ex.Add("TipUnlockQuickChangeEquip", typeof(TipUnlockQuickChangeEquip));
        m_dicUILogic_ex.Add("ShenZhuangEquipDecomposeUI", typeof(ShenZhuangEquipDecomposeLogic));
        m_dicUILogic_ex.Add("ShenYuServerUI", typeof(ShenYuUILogic));
        m_dicUILogic_ex.Add("ShenYuRank", typeof(ShenYuRank));
        m_dicUILogic_ex.Add("XingYuTuStarInfoPanel", typeof(XingYuTuStarInfoPanel));
        m_dicUILogic_ex.Add("RacingPointAward", typeof(RacingPointAwardLogic));
        m_dicUILogic_ex.Add("RacingRank", typeof(RacingRankLogic));
        m_dicUILogic_ex.Add("RacingShop", typeof(RacingShopLogic));
        m_dicUILogic_ex.Add("RacingTask", typeof(RacingTaskLogic));
        m_dicUILogic_ex.Add("ShenWangDianUI", typeof(ShenWangDianMainLogic));
        m_dicUILogic_ex.Add("ShenWangDianAttrSource", typeof(ShenWangDianAttrSource));
        m_dicUILogic_ex.Add("ShenWangZhanLingPanel", typeof(ShenWangZhanLingLogic));
        m_dicUILogic_ex.Add("ShenWangZhanLingBuyTip", typeof(ShenWangZhanLingBuyTip));
        m_dicUILogic_ex.Add("ShenWangEquipOptTips", typeof(ShenWangEquipOptTips));
        m_dicUILogic_ex.Add("YuanShenLevelTip", typeof(YuanShenLevelTip));
        m_dicUILogic_ex.Add("XingYuCopy_Select", typeof(XingYuSceneSelect));
        m_dicUILogic_ex.Add("XingYuSceneSaoDangUI", typeof(XingYuMopUpUILogic));
        m_dicUILogic_ex.Add("TianJiBox", typeof(TianJiBoxPanel));
        m_dicUILogic_ex.Add("XianShiQiangGouUI", typeof(XianShiQiangGouUI));
        m_dicUILogic_ex.Add("NewXianYuMainPanel", typeof(NewXianYuMainPanel));
        m_dicUILogic_ex.Add("ZheKouShopUI", typeof(ZheKouShopUI));
        m_dicUILogic_ex.Add("QiYuanBaoGeUI", typeof(QiYuanBaoGeUILogic));
        m_dicUILogic_ex.Add("QiYuanResultUI", typeof(QiYuanResultUI));
        m_dicUILogic_ex.Add("TreasureActivityUI", typeof(TreasureActivityUI));
        m_dicUILogic_ex.Add("BlackCardUI", typeof(BlackCardUI));
        m_dicUILogic_ex.Add("JuBaoPenUI", typeof(JuBaoPenUILogic));
        m_dicUILogic_ex.Add("ZhaoCaiMaoUI", typeof(JuBaoPenUILogic));
        m_dicUILogic_ex.Add("ActivityPrayUI", typeof(ActivityPrayUILogic));
        m_dicUILogic_ex.Add("ActivityPrayShowPanel", typeof(ActivityPrayShowPanel));
        m_dicUILogic_ex.Add("ActivityPrayShopTip", typeof(ActivityPrayShopTip));
        m_dicUILogic_ex.Add("JianBaoGePanel", typeof(JianBaoGePanel));
        m_dicUILogic_ex.Add("JianBaoGeTip", typeof(JianBaoGeTip));
        m_dicUILogic_ex.Add("NiuDanJiPanel", typeof(NiuDanJiPanel));
        m_dicUILogic_ex.Add("ActivityDaZhiGouUI", typeof(ActivityDaZhiGouUILogic));
        m_dicUILogic_ex.Add("ActivityBuyMiddleUI", typeof(ActivityBuyMiddleUILogic));
        m_dicUILogic_ex.Add("XianShiTeMai", typeof(XianShiTeMaiLogic));
        m_dicUILogic_ex.Add("XianShiMiaoSha", typeof(XianShiMiaoShaLogic));
        m_dicUILogic_ex.Add("XianShiMiaoSha2", typeof(XianShiMiaoSha2));
        m_dicUILogic_ex.Add("GanEnHuiKui", typeof(GanEnHuiKuiLogic));
        m_dicUILogic_ex.Add("MaiDianStarSoulUI", typeof(MaiDianStarSoulUILogic));
        m_dicUILogic_ex.Add("MaiDianStarSoulComponentTip", typeof(MaiDianStarSoulComponentTip));
        m_dicUILogic_ex.Add("MaiDianStarSoulChuZhanTip", typeof(MaiDianStarSoulChuZhanTip));
        m_dicUILogic_ex.Add("GuiZeLingYuUI", typeof(GuiZeLingYuUI));
        m_dicUILogic_ex.Add("JingPinTeHui", typeof(JingPinTeHuiLogic));
        m_dicUILogic_ex.Add("PrivilegeUI", typeof(PrivilegeUI));
        // Three window names share NewRecharge, so whichever of the three windows is loaded gets
        // the same logic type attached.
        m_dicUILogic_ex.Add("NewRecharge_1", typeof(NewRecharge));
        m_dicUILogic_ex.Add("NewRecharge_2", typeof(NewRecharge));
        m_dicUILogic_ex.Add("NewRecharge_3", typeof(NewRecharge));
        m_dicUILogic_ex.Add("MergeConsumeRankUI", typeof(MergeConsumeRankUILogic));
        m_dicUILogic_ex.Add("MergeConsumeRankTip", typeof(MergeConsumeRankTip));
        m_dicUILogic_ex.Add("HuiJiUI", typeof(HuiJiLogic));
        m_dicUILogic_ex.Add("JuBaoMainPanel", typeof(JuBaoMainUILogic));
        m_dicUILogic_ex.Add("JuBaoDrawSelectItemUI", typeof(DrawSelectItemLogic));
        m_dicUILogic_ex.Add("FuDiaGetRewardPanel", typeof(FuDaiRewardShowPanel));
        m_dicUILogic_ex.Add("ActivityZaDanUI", typeof(ActivityZaDanUILogic));
        m_dicUILogic_ex.Add("ActivityZaDanShowTip", typeof(ActivityZaDanShowTip));
        m_dicUILogic_ex.Add("ActivityAppleUI", typeof(ActivityAppleUILogic));
        m_dicUILogic_ex.Add("ActivityAppleShowTip", typeof(ActivityAppleShowTip));
        m_dicUILogic_ex.Add("BaiWanJiJieUI", typeof(BaiWanJiJieLogic));
        m_dicUILogic_ex.Add("BaiWanJiJieUI2", typeof(BaiWanJiJieLogic2));
        m_dicUILogic_ex.Add("VIPLuxuryGifts", typeof(VIPLuxuryGifts));
        m_dicUILogic_ex.Add("SpVIPUI", typeof(SpVIPUI));
        m_dicUILogic_ex.Add("TianZunCardUI", typeof(TianZunCardPanel));
        m_dicUILogic_ex.Add("CollectSuitPanel", typeof(CollectSuitUILogic));
        m_dicUILogic_ex.Add("RongYaoAwakePanel", typeof(RongYaoAwakeUILogic));
        m_dicUILogic_ex.Add("NewSkillIcon", typeof(NewSkillIcon));
        m_dicUILogic_ex.Add("LongHunUI", typeof(LongHunUILogic));
        m_dicUILogic_ex.Add("OfflineCompetitionMainUI", typeof(OfflineCompetitionMainUI));
        m_dicUILogic_ex.Add("OfflineCompetitionRankRewardShowPanel", typeof(OfflineCompetitionRankRewardShowPanel));
        m_dicUILogic_ex.Add("BuyOfflineCompetitionCountUI", typeof(BuyOfflineCompetitionCountUI));
        m_dicUILogic_ex.Add("OfflineCompetitionCopySceneEndPanel", typeof(OfflineCompetitionCopySceneEndPanel));
        m_dicUILogic_ex.Add("OfflineCompetitionRecordPanel", typeof(OfflineCompetitionRecordPanel));
        m_dicUILogic_ex.Add("Target_OfflineCompetition", typeof(OfflineCompetitionTargetUILogic));
        m_dicUILogic_ex.Add("NewFirstMainPanel", typeof(NewFirstRechargeMainPanel));
        m_dicUILogic_ex.Add("ChongJiGiftMainPanel", typeof(ChongJiMainPanel));
        m_dicUILogic_ex.Add("NewIapGiftPanel", typeof(SDirPurchaseLogic));
        m_dicUILogic_ex.Add("ReviewPanel", typeof(ReviewLogic));
        m_dicUILogic_ex.Add("KaiFuBoardPanel", typeof(KaiFuBoardLogic));
        m_dicUILogic_ex.Add("ConfirmPay", typeof(ConfirmPayLogic));
        m_dicUILogic_ex.Add("SpActivityUI", typeof(SpActivityUI));
        m_dicUILogic_ex.Add("SpGiftSelectPanel", typeof(SpSelectGiftTipUI));
        m_dicUILogic_ex.Add("ShenYuKuaFuRechargeUI", typeof(ShenYuKuaFuRechargeLogic));
        m_dicUILogic_ex.Add("ShenYuKuaFuConsumeUI", typeof(ShenYuKuaFuConsumeLogic));
        m_dicUILogic_ex.Add("ShenYuKuaFuRankTip", typeof(ShenYuKuaFuRankTip));
        m_dicUILogic_ex.Add("NewFittingUI", typeof(NewFittingUILogic));
        m_dicUILogic_ex.Add("NewFittingLevelUpTip", typeof(NewFittingLevelUpTip));
        m_dicUILogic_ex.Add("NewFittingDecomposeTip", typeof(NewFittingDecomposeTip));
    }

    /// <summary>
    /// Returns the type registered in m_dicUILogic_ex for the window name, or null when the name is
    /// not registered. RemoveComponentBase relies on this and removes nothing when the result is
    /// null.
    /// </summary>
    public System.Type GetTypeByName(string windowName)
    {
        System.Type logicType = null;
        m_dicUILogic_ex.TryGetValue(windowName, out logicType);
        if (logicType == null)
        {
            m_dicUILogic_ex.TryGetValue(windowName, out logicType);
        }
        return logicType;
    }

    public GameObject GetUiRootGameObject()
    {
        return _goUIRoot;
    }

    public Transform GetUIRootTransform()
    {
        return _transUIRoot;
    }

    /// <summary>
    /// Creates the resident id list and object map empty. Awake calls this, so an id must be added
    /// to m_dicResidentUIId after Awake for ShowUI and TryDestroyUI to treat that window as
    /// resident. Calling it again discards any stored resident objects.
    /// </summary>
    public void InitResidentUI()
    {
        m_dicResidentUIId = new List<int>();
        m_dicResidentUI = new Dictionary<string, GameObject>();
    }

    public bool HaveSopThreeTipPanel
    {
        get { return haveSopThreeTipPanel; }
        set { haveSopThreeTipPanel = value; }
    }

    public Dictionary<string, int> DicWaitLoad
    {
        get { return m_dicWaitLoad; }
    }

    /// <summary>
    /// Returns null until Awake has run.
    /// </summary>
    public static UIManager Instance()
    {
        return m_instance;
    }

    /// <summary>
    /// Forwards only messages of type Exception to LogModule, the message first and then its stack
    /// trace. Awake hooks it to Application.logMessageReceived in development builds only.
    /// </summary>
    private void LogCallBack(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Exception)
        {
            LogModule.DebugLog(condition);
            LogModule.DebugLog(stackTrace);
        }
    }

    /// <summary>
    /// Publishes the singleton first and requires a scene object named UI Root. It then builds the
    /// dictionaries, registers window logic, finds or creates the seven layer roots and activates
    /// them. Finally it marks UI Root DontDestroyOnLoad, so every window under it survives scene
    /// loads.
    /// </summary>
    public void Awake()
    {
        m_instance = this;
        _goUIRoot = GameObject.Find("UI Root");
        _transUIRoot = _goUIRoot.transform;
        // May be null. SetSceneCameraState creates a camera under this name the first time it
        // finds the field empty.
        _mainCam = _transUIRoot.Find("Mian Camera");
        m_UiComponents = new List<ComponentBase>();
        m_dicUILogic = new Dictionary<string, System.Type>();
        m_dicTipUI = new Dictionary<string, GameObject>();
        m_dicBaseUI = new Dictionary<string, GameObject>();
        m_dicPopUI = new Dictionary<string, GameObject>();
        m_dicStoryUI = new Dictionary<string, GameObject>();
        m_dicMenuPopUI = new Dictionary<string, GameObject>();
        m_dicMessageUI = new Dictionary<string, GameObject>();
        m_dicDeathUI = new Dictionary<string, GameObject>();
        m_dicCacheUI = new Dictionary<string, GameObject>();
        m_dicWaitLoad = new Dictionary<string, int>();
        m_CacheLastUIInfo = new Dictionary<int, int>();
        m_CacheLastUIEquipList = new Dictionary<int, long>();
        m_CacheLastUIIds = new Stack<int>();
        m_SubUIMask = new List<string>();
        // Replacing the dictionary here discards the one from the field initializer;
        // RegisterUILogic below fills this new instance.
        m_dicUILogic_ex = new Dictionary<string, System.Type>();
        objToRemove = new List<string>();
        InitResidentUI();
        RegisterUILogic();
        if (EnvUtils.IsDEVELOPMENT_BUILD())
        {
            Application.logMessageReceived += LogCallBack;
        }
        m_dicTipUI.Clear();
        m_dicBaseUI.Clear();
        m_dicPopUI.Clear();
        m_dicStoryUI.Clear();
        m_dicMenuPopUI.Clear();
        m_dicMessageUI.Clear();
        m_dicDeathUI.Clear();
        m_dicCacheUI.Clear();
        m_CacheLastUIInfo.Clear();
        m_CacheLastUIEquipList.Clear();

        // Each root is reused if the UI Root prefab already contains it. Otherwise it is created
        // empty at the origin and put on layer 5, which Unity reserves for UI by default.
        BaseUIRoot = _transUIRoot.Find("BaseUIRoot");
        if (null == BaseUIRoot)
        {
            BaseUIRoot = AddObjToRoot("BaseUIRoot").transform;
            BaseUIRoot.gameObject.layer = 5;
        }
        PopUIRoot = _transUIRoot.Find("PopUIRoot");
        if (null == PopUIRoot)
        {
            PopUIRoot = AddObjToRoot("PopUIRoot").transform;
            PopUIRoot.gameObject.layer = 5;
        }
        StoryUIRoot = _transUIRoot.Find("StoryUIRoot");
        if (null == StoryUIRoot)
        {
            StoryUIRoot = AddObjToRoot("StoryUIRoot").transform;
            StoryUIRoot.gameObject.layer = 5;
        }
        TipUIRoot = _transUIRoot.Find("TipUIRoot");
        if (null == TipUIRoot)
        {
            TipUIRoot = AddObjToRoot("TipUIRoot").transform;
            TipUIRoot.gameObject.layer = 5;
        }
        MenuPopUIRoot = _transUIRoot.Find("MenuPopUIRoot");
        if (null == MenuPopUIRoot)
        {
            MenuPopUIRoot = AddObjToRoot("MenuPopUIRoot").transform;
            MenuPopUIRoot.gameObject.layer = 5;
        }
        MessageUIRoot = _transUIRoot.Find("MessageUIRoot");
        if (null == MessageUIRoot)
        {
            MessageUIRoot = AddObjToRoot("MessageUIRoot").transform;
            MessageUIRoot.gameObject.layer = 5;
        }
        DeathUIRoot = _transUIRoot.Find("DeathUIRoot");
        if (null == DeathUIRoot)
        {
            DeathUIRoot = AddObjToRoot("DeathUIRoot").transform;
            DeathUIRoot.gameObject.layer = 5;
        }
        BaseUIRoot.gameObject.SetActive(true);
        TipUIRoot.gameObject.SetActive(true);
        PopUIRoot.gameObject.SetActive(true);
        StoryUIRoot.gameObject.SetActive(true);
        MenuPopUIRoot.gameObject.SetActive(true);
        MessageUIRoot.gameObject.SetActive(true);
        DeathUIRoot.gameObject.SetActive(true);
        // Marking UI Root keeps the layer roots, the cached windows and the placeholder camera
        // across scene changes.
        Object.DontDestroyOnLoad(_goUIRoot);

        // HpEffect gets its flash logic only when it carries an AttributeList with a non-null
        // object list. Otherwise it is left without logic.
        Transform hpEffect = _transUIRoot.Find("Camera/HpEffect");
        if (hpEffect != null)
        {
            AttributeList hpAttrList = hpEffect.gameObject.GetComponent<AttributeList>();
            if (hpAttrList != null && hpAttrList.m_lstGameObj != null)
            {
                ComponentBase hpComponent = ComponentFactory.Inst.CheckAndCreateComponent<HpRedFlashEffectUILogic>(hpEffect.gameObject, true, null);
                AddUIComponentBase(hpComponent);
            }
        }
        // ClickEffect is stored whenever the root exists, even when no click logic is attached
        // because the AttributeList check fails.
        Transform clickEffectRoot = _transUIRoot.Find("ClickEffectRoot");
        if (clickEffectRoot != null)
        {
            ClickEffect = clickEffectRoot.gameObject;
            AttributeList clickAttrList = clickEffectRoot.gameObject.GetComponent<AttributeList>();
            if (clickAttrList != null && clickAttrList.m_lstGameObj != null)
            {
                ComponentBase clickComponent = ComponentFactory.Inst.CheckAndCreateComponent<UIClickEffectLogic>(clickEffectRoot.gameObject, true, null);
                AddUIComponentBase(clickComponent);
            }
        }
    }

    public void Update()
    {
    }

    /// <summary>
    /// Empties every layer dictionary, the hidden cache, the tab and equip caches and the back
    /// stack, then recycles every child of each layer root through ABManager. Resident objects,
    /// wait-load counts and the mask list are left unchanged.
    /// </summary>
    public void Reset()
    {
        m_dicTipUI.Clear();
        m_dicBaseUI.Clear();
        m_dicPopUI.Clear();
        m_dicStoryUI.Clear();
        m_dicMenuPopUI.Clear();
        m_dicMessageUI.Clear();
        m_dicDeathUI.Clear();
        m_dicCacheUI.Clear();
        m_CacheLastUIInfo.Clear();
        m_CacheLastUIEquipList.Clear();
        m_CacheLastUIIds.Clear();
        if (null != BaseUIRoot)
        {
            foreach (Transform child in BaseUIRoot)
            {
                DestroyUI("", child.gameObject);
            }
        }
        if (null != TipUIRoot)
        {
            foreach (Transform child in TipUIRoot)
            {
                DestroyUI("", child.gameObject);
            }
        }
        if (null != PopUIRoot)
        {
            foreach (Transform child in PopUIRoot)
            {
                DestroyUI("", child.gameObject);
            }
        }
        if (null != StoryUIRoot)
        {
            foreach (Transform child in StoryUIRoot)
            {
                DestroyUI("", child.gameObject);
            }
        }
        if (null != MenuPopUIRoot)
        {
            foreach (Transform child in MenuPopUIRoot)
            {
                DestroyUI("", child.gameObject);
            }
        }
        if (null != MessageUIRoot)
        {
            foreach (Transform child in MessageUIRoot)
            {
                DestroyUI("", child.gameObject);
            }
        }
        if (null != DeathUIRoot)
        {
            foreach (Transform child in DeathUIRoot)
            {
                DestroyUI("", child.gameObject);
            }
        }
    }

    /// <summary>
    /// Loads a prefab by UIPathData id as a free-standing item rather than a window. The result is
    /// not tracked in any layer dictionary, and only delLoadItem learns of it. Returns false only
    /// when Awake has not run.
    /// </summary>
    public static bool LoadItem(int nId, UILoadTask.OnLoadUIItemDelegate delLoadItem, object param = null)
    {
        if (m_instance == null)
        {
            LogModule.ErrorLog("game manager is not init");
            return false;
        }
        UIPathData pathData = UIPathData.GetUIPathData(nId);
        m_instance.LoadUIItem(pathData.name, delLoadItem, param);
        return true;
    }

    /// <summary>
    /// Notifies the mission robot immediately and the guide manager at the end of the current frame
    /// that the set of open windows changed. Path ids 143 and 257 never trigger either
    /// notification.
    /// </summary>
    private void OnUIChange(UIPathData vPathData)
    {
        if (vPathData.id == 143 || vPathData.id == 257)
        {
            return;
        }
        StartCoroutineManager.inst.StartCoroutine(GuideOnUIChange());
        GameManager.gameManager.MissionRobot.OnUIChange(vPathData);
    }

    private IEnumerator GuideOnUIChange()
    {
        yield return new WaitForEndOfFrame();
        GameManager.gameManager.GuideManager.OnUIChange();
    }

    /// <summary>
    /// Returns the topmost non-empty layer dictionary, scanning layer type values 9 down to 0. With
    /// bGuidFitter true, it returns null while any window is still loading and skips a layer whose
    /// only window is id 143. A layer whose only window is 183 is always skipped. Returns null when
    /// nothing qualifies.
    /// </summary>
    public Dictionary<string, GameObject> GetAcitiveUILayer(bool bGuidFitter = true)
    {
        if (bGuidFitter && m_dicWaitLoad.Count > 0)
        {
            return null;
        }
        for (int layer = 9; layer >= 0; layer--)
        {
            Dictionary<string, GameObject> layerDict = GetUIDictByType((UIPathData.UIType)layer);
            if (bGuidFitter && IsSingleUI(layerDict, 143))
            {
                continue;
            }
            if (IsSingleUI(layerDict, 183))
            {
                continue;
            }
            // Layer 7 counts only if it holds window 145 or 32, or window 143 when the filter is
            // off. Other layers count whenever they are non-empty. Because && binds tighter than
            // ||, the 143 test applies only when bGuidFitter is false.
            if (layer != 7 || layerDict.ContainsKey(UIPathData.GetUIPathData(145).name) || layerDict.ContainsKey(UIPathData.GetUIPathData(32).name) || !bGuidFitter && layerDict.ContainsKey(UIPathData.GetUIPathData(143).name))
            {
                if (layerDict != null && layerDict.Count > 0)
                {
                    return layerDict;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// True only when the dictionary holds exactly one window and that window is the one named by
    /// path id nUIId.
    /// </summary>
    private bool IsSingleUI(Dictionary<string, GameObject> curDic, int nUIId)
    {
        if (curDic != null && curDic.Count == 1 && curDic.ContainsKey(UIPathData.GetUIPathData(nUIId).name))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Opens window nId. Returns false when Awake has not run, while window 522 is open, in the
    /// path's NoShowSceneId scene, or for a layer type the switch does not handle. True means the
    /// request was accepted, not that the window is visible: loading may still be pending, and
    /// delOpenUI reports the outcome.
    /// </summary>
    public static bool ShowUI(int nId, UILoadTask.OnOpenUIDelegate delOpenUI = null, params object[] param)
    {
        if (m_instance == null)
        {
            LogModule.ErrorLog("game manager is not init");
            return false;
        }
        if (GetUIByUIInfo(522) != null)
        {
            return false;
        }
        int activityId = 0;
        // An analytics event is sent only for ids listed in DaDianTempData.ActivityIdDict. The
        // window opens either way.
        if (DaDianTempData.ActivityIdDict.TryGetValue(nId, out activityId))
        {
            LitJson.JsonData json = ChanConnector.GetJsonData();
            json["event_type"] = "EventActivityEnter";
            json["ActivityID"] = activityId.ToString();
            SdkEvent.Dot(json);
        }
        // Id 232 is swapped for 447 once function-open bit 195 is set. From here on, the path
        // lookup, the back-stack entry and the callback all work with 447.
        if (nId == 232)
        {
            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 195))
            {
                nId = 447;
            }
        }
        else if (nId == 506)
        {
            GameManager.gameManager.TheDestinyManager.CheckPlayMov();
        }
        UIPathData pathData = UIPathData.GetUIPathData(nId);
        if (pathData.NoShowSceneId == GameManager.gameManager.RunningScene)
        {
            return false;
        }
        // A non-empty ad content string on the window's table row is sent through ChanConnector
        // before the window opens.
        if (!pathData.uiInfo.TapjoyContent.Equals(string.Empty))
        {
            ChanConnector.SendTapjoyAd(pathData.uiInfo.TapjoyContent);
        }
        // Window 270 changes type with context. While window 100 is open it becomes a tip on layer
        // 330 with no blur, no spinner and animation 1. Otherwise its fields are reloaded from the
        // UIInfo table, so the tip settings written in the first branch do not carry over to later
        // openings.
        if (nId == 270)
        {
            if (GetUIByUIInfo(100))
            {
                pathData.uiType = UIPathData.UIType.TYPE_TIP;
                pathData.nLayer = 330;
                pathData.isShowBlurBg = false;
                pathData.nAnimationType = 1;
                pathData.IsShowJuHua = false;
            }
            else
            {
                Shark.Tab_UIInfo uiInfo = Shark.DataInstance<Shark.Tab_UIInfo>.Instance.GetDataById(nId);
                if (uiInfo == null)
                {
                    return false;
                }
                pathData.uiType = (UIPathData.UIType)uiInfo.Type;
                pathData.nLayer = uiInfo.Layer;
                pathData.isShowBlurBg = uiInfo.BlurBg;
                pathData.nAnimationType = uiInfo.AnimationType;
                pathData.IsShowJuHua = uiInfo.IsShowJuHua;
            }
        }
        // The request is counted before the type switch. A CloseUI issued while the load is still
        // pending decrements this count, and when the count reaches zero DoAddUI recycles the late
        // object instead of showing it.
        m_instance.AddLoadDicRefCount(pathData.name);
        // Outside the editor and standalone builds, opening any overlay type releases an active
        // joystick and touch input before the window appears.
        if (!EnvUtils.IsUnity_Editor() && !EnvUtils.IsUNITY_STANDALONE())
        {
            if (pathData.uiType == UIPathData.UIType.TYPE_POP || pathData.uiType == UIPathData.UIType.TYPE_STORY || pathData.uiType == UIPathData.UIType.TYPE_TIP || pathData.uiType == UIPathData.UIType.TYPE_MENUPOP || pathData.uiType == UIPathData.UIType.TYPE_TOP)
            {
                if (JoyStickLogic.Instance() != null)
                {
                    JoyStickLogic.Instance().ReleaseJoyStick();
                }
                GameManager.Instance.ReleaseTouch();
            }
        }
        Dictionary<string, GameObject> uiDict = null;
        switch (pathData.uiType)
        {
            case UIPathData.UIType.TYPE_BASE:
                uiDict = m_instance.m_dicBaseUI;
                break;
            // Pop windows show the spinner and blur when their table asks for it, record m_CurUIId
            // for the caches, close window 175 and hide the bottom mission text. Windows 230 and
            // 133 also move the main UI off-screen, and 230 hides the NPC bubbles, which CloseUI
            // shows again.
            case UIPathData.UIType.TYPE_POP:
                if (pathData.IsShowJuHua)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OpenZhuanJuHua);
                }
                if (pathData.isShowBlurBg)
                {
                    CameraEffectManager.instance.ShowBoxBlur(8);
                }
                uiDict = m_instance.m_dicPopUI;
                m_instance.m_CurUIId = nId;
                CloseUI(175, true, true);
                CEventManager.Instance.FireEvent(EEventType.Event_HideBottomMissionDesc, -1);
                if (nId == 230 || nId == 133)
                {
                    if (nId == 230)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, false);
                    }
                    CloseMainUIByMove();
                }
                CloseMainUI();
                break;
            case UIPathData.UIType.TYPE_STORY:
                uiDict = m_instance.m_dicStoryUI;
                break;
            case UIPathData.UIType.TYPE_TIP:
                // Windows 213, 852 and 320 close window 175 and hide the bottom mission text, as
                // pop windows do. Every other tip opens without touching them.
                if (nId == 213 || nId == 852 || nId == 320)
                {
                    CloseUI(175, true, true);
                    CEventManager.Instance.FireEvent(EEventType.Event_HideBottomMissionDesc, -1);
                }
                uiDict = m_instance.m_dicTipUI;
                break;
            case UIPathData.UIType.TYPE_MENUPOP:
                uiDict = m_instance.m_dicMenuPopUI;
                break;
            case UIPathData.UIType.TYPE_MESSAGE:
                uiDict = m_instance.m_dicMessageUI;
                break;
            // A death window first closes all pop, menu pop, tip and non-loading message windows
            // and hides their roots. CloseDeathUI shows those roots again.
            case UIPathData.UIType.TYPE_DEATH:
                uiDict = m_instance.m_dicDeathUI;
                m_instance.ReliveCloseOtherSubUI();
                break;
            // Top windows share the tip dictionary and root. GetUIByUIInfo and the close helpers
            // therefore treat them exactly like tips.
            case UIPathData.UIType.TYPE_TOP:
                if (nId == 213 || nId == 852 || nId == 320)
                {
                    CloseUI(175, true, true);
                    CEventManager.Instance.FireEvent(EEventType.Event_HideBottomMissionDesc, -1);
                }
                uiDict = m_instance.m_dicTipUI;
                break;
            default:
                return false;
        }
        if (uiDict == null)
        {
            return false;
        }
        // A hidden cached object is moved back into its layer dictionary rather than reloaded. It
        // is always dropped from the cache, even when the layer already tracks an object under
        // that name.
        if (!GameManager.gameManager.IsLowIOS && m_instance.m_dicCacheUI.ContainsKey(pathData.name))
        {
            if (!uiDict.ContainsKey(pathData.name))
            {
                uiDict.Add(pathData.name, m_instance.m_dicCacheUI[pathData.name]);
            }
            m_instance.m_dicCacheUI.Remove(pathData.name);
        }
        // An object that is already tracked is reactivated, and DoAddUI runs with bHasComp false
        // so the logic component is looked up again. If anything throws, the entry is dropped and
        // a fresh load is queued instead.
        if (uiDict.ContainsKey(pathData.name))
        {
            try
            {
                uiDict[pathData.name].SetActive(true);
                ProfilerUtil.BeginSample("UIManager.DoAddUI");
                m_instance.DoAddUI(pathData, uiDict[pathData.name], delOpenUI, false, param);
                ProfilerUtil.EndSample();
            }
            catch (System.Exception)
            {
                uiDict.Remove(pathData.name);
                m_instance.LoadUI(pathData, delOpenUI, param);
            }
            return true;
        }
        // A resident window's stored object goes into m_dicPopUI whatever its layer type,
        // replacing any object already there and stripping that object's logic. The callback then
        // runs at once with true. DoAddUI, depth setup and OnUIChange do not run on this path.
        if (m_instance.m_dicResidentUIId.Contains(nId))
        {
            string residentName = pathData.name;
            GameObject residentObj;
            if (m_instance.m_dicResidentUI.TryGetValue(residentName, out residentObj))
            {
                m_instance.m_dicResidentUI.Remove(residentName);
                if (residentObj != null)
                {
                    GameObject oldObj;
                    if (m_instance.m_dicPopUI.TryGetValue(residentName, out oldObj))
                    {
                        m_instance.m_dicPopUI.Remove(residentName);
                        m_instance.RemoveComponentBase(oldObj, residentName);
                    }
                    m_instance.m_dicPopUI.Add(residentName, residentObj);
                    if (m_instance.m_dicCacheUI.ContainsKey(residentName))
                    {
                        m_instance.m_dicCacheUI.Remove(residentName);
                    }
                    if (pathData.IsShowJuHua)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_CloseZhuanJuHua);
                    }
                    if (delOpenUI != null)
                    {
                        delOpenUI(true, param);
                    }
                    return true;
                }
            }
        }
        // When no existing object can be used, the window is loaded asynchronously; delOpenUI and
        // param travel with the task.
        m_instance.LoadUI(pathData, delOpenUI, param);
        return true;
    }

    /// <summary>
    /// Closes window nId on whichever layer its path data names. isOpen is taken before anything
    /// changes, so OnUIChange fires only if the window was actually present. On a pop window,
    /// bIsNormalClosed false discards the back stack so nothing is reopened, and bIsUnlock true
    /// keeps the main UI hidden. The pending-load count is decremented even when the window is not
    /// open, which is how a close cancels a load in flight.
    /// </summary>
    public static void CloseUI(int nId, bool bIsNormalClosed = true, bool bIsUnlock = false, UILoadTask.OnOpenUIDelegate delOpenUI = null, params object[] param)
    {
        if (m_instance == null)
        {
            return;
        }
        UIPathData pathData = UIPathData.GetUIPathData(nId);
        bool isOpen = GetUIByUIInfo(nId) != null && !GetUIByUIInfo(nId).Equals(null);
        m_instance.RemoveLoadDicRefCount(pathData.name);
        switch (pathData.uiType)
        {
            case UIPathData.UIType.TYPE_BASE:
                // On this path OnCloseUIAnimation closes the window at once if it is present;
                // nothing waits for an animation.
                if (pathData.nAnimationType != -1)
                {
                    m_instance.OnCloseUIAnimation(pathData.name);
                }
                else
                {
                    m_instance.CloseBaseUI(pathData.name);
                }
                break;
            case UIPathData.UIType.TYPE_POP:
                // Windows 76 and 492 leave both shader keywords untouched, matching the exemption
                // when they open.
                if (pathData.uiInfo.Id != 76 && pathData.uiInfo.Id != 492)
                {
                    Shader.DisableKeyword("FAKEOBJ_ON");
                    Shader.DisableKeyword("NPCDIALOG_ON");
                }
                // Restores the scene camera that a full-screen pop window switched off in DoAddUI.
                SetSceneCameraState(pathData.bFullPanel, false);
                if (!bIsNormalClosed)
                {
                    ClearAllCacheUI();
                }
                m_instance.ClosePopUI(pathData.name, bIsUnlock, bIsNormalClosed, delOpenUI, param);
                if (nId == 230)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseOrOpenNpcPaoPaoRoot, true);
                }
                // Closing window 220 while the team manager auto-refuses copy-scene invitations
                // sends a refusal through ReturnGoToCopyScene.
                if (nId == 220 && GameManager.gameManager.TeamManager.AutoRefuseGotoCopyScene)
                {
                    GameManager.gameManager.TeamManager.ReturnGoToCopyScene(false);
                }
                break;
            case UIPathData.UIType.TYPE_STORY:
                if (pathData.nAnimationType != -1)
                {
                    m_instance.OnCloseUIAnimation(pathData.name);
                }
                else
                {
                    m_instance.CloseStoryUI(pathData.name);
                }
                break;
            case UIPathData.UIType.TYPE_TIP:
                if (pathData.nAnimationType != -1)
                {
                    m_instance.OnCloseUIAnimation(pathData.name);
                }
                else
                {
                    m_instance.CloseTipUI(pathData.name);
                }
                break;
            case UIPathData.UIType.TYPE_MENUPOP:
                if (pathData.nAnimationType != -1)
                {
                    m_instance.OnCloseUIAnimation(pathData.name);
                }
                else
                {
                    m_instance.CloseMenuPopUI(pathData.name);
                }
                break;
            case UIPathData.UIType.TYPE_MESSAGE:
                if (pathData.nAnimationType != -1)
                {
                    m_instance.OnCloseUIAnimation(pathData.name);
                }
                else
                {
                    m_instance.CloseMessageUI(pathData.name);
                }
                break;
            case UIPathData.UIType.TYPE_DEATH:
                if (pathData.nAnimationType != -1)
                {
                    m_instance.OnCloseUIAnimation(pathData.name);
                }
                else
                {
                    m_instance.CloseDeathUI(pathData.name);
                }
                break;
            case UIPathData.UIType.TYPE_TOP:
                if (pathData.nAnimationType != -1)
                {
                    m_instance.OnCloseUIAnimation(pathData.name);
                }
                else
                {
                    m_instance.CloseTipUI(pathData.name);
                }
                break;
        }
        if (isOpen)
        {
            Instance().OnUIChange(pathData);
        }
    }

    /// <summary>
    /// Finishes opening a window object: it parents the object, applies depths and plays the
    /// opening effects. fun must be an OnOpenUIDelegate or null; it is invoked after the object is
    /// shown, with true when an object exists. bHasComp true skips attaching the logic component.
    /// </summary>
    public void DoAddUI(UIPathData pathData, GameObject curWindow, object fun, bool bHasComp, object[] param)
    {
        // A missing entry means every request for this window was closed while it loaded, so the
        // object is recycled and nothing is shown. Removing the entry here clears the whole count,
        // even if several ShowUI calls were waiting.
        if (!m_dicWaitLoad.Remove(pathData.name))
        {
            GameManager.gameManager.ABManager.Recycle(curWindow);
            return;
        }
        if (curWindow == null)
        {
            LogModule.ErrorLog("UIPathData path = " + pathData.path + " ,Load Asset Not Exist");
            return;
        }
        if (!bHasComp)
        {
            System.Type logicType = null;
            // The logic type is found by the object's name, which must match a key registered in
            // RegisterUILogic. A registered null type only logs an error.
            if (m_dicUILogic_ex.TryGetValue(curWindow.name, out logicType))
            {
                if (null == logicType)
                {
                    LogModule.ErrorLog("ttype is null ,for window name is" + curWindow.name);
                }
                else
                {
                    ProfilerUtil.BeginSample("UIComponent.Awake");
                    ComponentBase component = ComponentFactory.Inst.CheckAndCreateComponent(curWindow, logicType, true, null);
                    component.IsPanel = true;
                    AddUIComponentBase(component);
                    ProfilerUtil.EndSample();
                }
            }
            else if (m_dicUILogic.ContainsKey(curWindow.name) && curWindow.GetComponent(m_dicUILogic[curWindow.name]) == null)
            {
                curWindow.AddComponent(m_dicUILogic[curWindow.name]);
            }
        }
        Transform parentRoot = null;
        Dictionary<string, GameObject> uiDict = null;
        int uiInfoId;
        switch (pathData.uiType)
        {
            case UIPathData.UIType.TYPE_BASE:
                parentRoot = BaseUIRoot;
                if (pathData.id == 293)
                {
                    NoLimitUI = curWindow.transform;
                }
                uiDict = m_dicBaseUI;
                break;
            case UIPathData.UIType.TYPE_POP:
                // Opening a pop window switches FAKEOBJ_ON on and NPCDIALOG_ON off, except for
                // windows 76 and 492. CloseUI undoes this with the same exemption.
                if (pathData.uiInfo.Id != 76 && pathData.uiInfo.Id != 492)
                {
                    Shader.EnableKeyword("FAKEOBJ_ON");
                    Shader.DisableKeyword("NPCDIALOG_ON");
                }
                // Full-screen pop windows swap the scene camera for the placeholder camera; see
                // SetSceneCameraState.
                SetSceneCameraState(pathData.bFullPanel, true);
                parentRoot = PopUIRoot;
                uiDict = m_dicPopUI;
                uiInfoId = pathData.uiInfo.Id;
                // Opening sound chosen by table id: 309 is silent, 18 plays sound 22015, and every
                // other pop window plays 22001.
                switch (uiInfoId)
                {
                    case 309:
                        break;
                    case 18:
                        GameManager.gameManager.SoundManager.PlaySoundEffect(22015, 1f);
                        break;
                    default:
                        GameManager.gameManager.SoundManager.PlaySoundEffect(22001, 1f);
                        break;
                }
                break;
            case UIPathData.UIType.TYPE_STORY:
                parentRoot = StoryUIRoot;
                uiDict = m_dicStoryUI;
                break;
            case UIPathData.UIType.TYPE_TIP:
                parentRoot = TipUIRoot;
                uiDict = m_dicTipUI;
                uiInfoId = pathData.uiInfo.Id;
                switch (uiInfoId)
                {
                    case 360:
                        GameManager.gameManager.SoundManager.PlaySoundEffect(23025, 1f);
                        break;
                    case 253:
                    case 318:
                    case 321:
                    case 495:
                        GameManager.gameManager.SoundManager.PlaySoundEffect(22001, 1f);
                        break;
                }
                break;
            case UIPathData.UIType.TYPE_MENUPOP:
                parentRoot = MenuPopUIRoot;
                uiDict = m_dicMenuPopUI;
                break;
            case UIPathData.UIType.TYPE_MESSAGE:
                parentRoot = MessageUIRoot;
                uiDict = m_dicMessageUI;
                break;
            case UIPathData.UIType.TYPE_DEATH:
                parentRoot = DeathUIRoot;
                uiDict = m_dicDeathUI;
                break;
            case UIPathData.UIType.TYPE_TOP:
                parentRoot = TipUIRoot;
                uiDict = m_dicTipUI;
                uiInfoId = pathData.uiInfo.Id;
                if (uiInfoId == 253 || uiInfoId == 321 || uiInfoId == 360)
                {
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22001, 1f);
                }
                break;
        }
        if (curWindow == null && uiDict != null && uiDict.ContainsKey(pathData.name))
        {
            curWindow = uiDict[pathData.name];
        }
        if (null != curWindow)
        {
            // Opening a pop or menu pop window hides every other window in both dictionaries and
            // then caches or destroys it through OnLoadNewPopUI. Once this window is added, it is
            // the only one left in either dictionary.
            if (pathData.uiType == UIPathData.UIType.TYPE_POP || pathData.uiType == UIPathData.UIType.TYPE_MENUPOP)
            {
                OnLoadNewPopUI(m_dicPopUI, pathData.name);
                OnLoadNewPopUI(m_dicMenuPopUI, pathData.name);
            }
            if (pathData.isShowBlurBg)
            {
                CameraEffectManager.instance.ShowBoxBlur(8);
            }
            // A reused object that ShowUI already put back in the dictionary is only reactivated.
            // It keeps its earlier parent, z offset and depth; the setup below runs only on first
            // arrival.
            if (uiDict != null && uiDict.ContainsKey(pathData.name))
            {
                uiDict[pathData.name].SetActive(true);
            }
            else if (null != parentRoot && uiDict != null)
            {
                curWindow.transform.parent = parentRoot;
                // While window 45 or 585 is open, new windows sit at z -2000 and CardTrainPanel at
                // -1000. While 845 is open, the three offline-competition panels go to -1000 and
                // the rest to -2000. While 367 is open, every window goes to -1000; otherwise to
                // the origin.
                if (GetUIByUIInfo(45) || GetUIByUIInfo(585))
                {
                    if (curWindow.name.Equals("CardTrainPanel"))
                    {
                        curWindow.transform.localPosition = new Vector3(0f, 0f, -1000f);
                    }
                    else
                    {
                        curWindow.transform.localPosition = new Vector3(0f, 0f, -2000f);
                    }
                }
                else if (GetUIByUIInfo(845))
                {
                    if (curWindow.name.Equals("BuyOfflineCompetitionCountUI") || curWindow.name.Equals("OfflineCompetitionRankRewardShowPanel") || curWindow.name.Equals("OfflineCompetitionRecordPanel"))
                    {
                        curWindow.transform.localPosition = new Vector3(0f, 0f, -1000f);
                    }
                    else
                    {
                        curWindow.transform.localPosition = new Vector3(0f, 0f, -2000f);
                    }
                }
                else if (GetUIByUIInfo(367))
                {
                    curWindow.transform.localPosition = new Vector3(0f, 0f, -1000f);
                }
                else
                {
                    curWindow.transform.localPosition = Vector3.zero;
                }
                curWindow.transform.localScale = Vector3.one;
                uiDict.Add(pathData.name, curWindow);
                // Menu pop windows get a MenuSubUIShield child at their origin.
                if (pathData.uiType == UIPathData.UIType.TYPE_MENUPOP)
                {
                    LoadMenuSubUIShield(curWindow);
                }
                // A layer of -1 leaves the panels as authored. Otherwise the root panel, which is
                // added if missing, takes depth nLayer, and pop windows also get sortingOrder -1.
                // The root is moved to the layer type's sorting layer, but only if it has no
                // sorting layer or the Default one.
                if (pathData.nLayer != -1)
                {
                    UIPanel panel = curWindow.GetComponent<UIPanel>();
                    if (panel == null)
                    {
                        panel = curWindow.AddComponent<UIPanel>();
                        panel.sortingLayerName = "Default";
                    }
                    if (panel)
                    {
                        if (string.IsNullOrEmpty(panel.sortingLayerName) || panel.sortingLayerName.Equals("Default"))
                        {
                            panel.depth = pathData.nLayer;
                            if (pathData.uiType == UIPathData.UIType.TYPE_POP)
                            {
                                panel.sortingOrder = -1;
                            }
                            panel.sortingLayerName = UIPathData.LayerName[(int)pathData.uiType];
                        }
                    }
                    // Child panels keep their relative order by adding nLayer to their own depth;
                    // for example nLayer 300 and child depth 5 give 305. Panels already on a named
                    // sorting layer other than Default are left alone.
                    foreach (UIPanel childPanel in NGUITools.FindInChildren<UIPanel>(curWindow))
                    {
                        string layerName = childPanel.sortingLayerName;
                        if (string.IsNullOrEmpty(layerName) || layerName.Equals("Default"))
                        {
                            childPanel.sortingLayerName = UIPathData.LayerName[(int)pathData.uiType];
                            childPanel.depth = pathData.nLayer + childPanel.depth;
                        }
                    }
                }
            }
            switch (pathData.uiType)
            {
                // A story window halts the main player and clears its move target. It then hides
                // the base, tip, pop and menu pop roots while keeping message and story visible,
                // and CloseStoryUI shows them all again.
                case UIPathData.UIType.TYPE_STORY:
                    {
                        Games.LogicObj.Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
                        if (mainPlayer != null)
                        {
                            mainPlayer.MoveTarget = null;
                            if (mainPlayer.IsCanOperate_Move())
                            {
                                mainPlayer.RequestStopMove(true);
                            }
                        }
                        BaseUIRoot.gameObject.SetActive(false);
                        TipUIRoot.gameObject.SetActive(false);
                        PopUIRoot.gameObject.SetActive(false);
                        MenuPopUIRoot.gameObject.SetActive(false);
                        MessageUIRoot.gameObject.SetActive(true);
                        StoryUIRoot.gameObject.SetActive(true);
                        break;
                    }
                case UIPathData.UIType.TYPE_MENUPOP:
                    // Opening a menu pop window, or any pop window except 76, counts towards a
                    // possible garbage collection in GCAfterOneSceond.
                    StartCoroutineManager.inst.StartCoroutine(GCAfterOneSceond());
                    break;
                case UIPathData.UIType.TYPE_POP:
                    if (pathData.id != 76)
                    {
                        StartCoroutineManager.inst.StartCoroutine(GCAfterOneSceond());
                    }
                    // If the main UI is still shown when a pop window opens, it is slid out of
                    // view.
                    if (NewMianUIControlLogic.Instance != null && !NewMianUIControlLogic.Instance.m_bIsClose)
                    {
                        CloseMainUIByMove();
                    }
                    break;
            }
            // Applies the opening animation named by the path data's nAnimationType to the window
            // object.
            UIAnimationUtil.AddPopUIAnimation(pathData.nAnimationType, curWindow, false, null, null);
        }
        if (fun != null)
        {
            // The cast throws if fun is anything other than an OnOpenUIDelegate or null.
            UILoadTask.OnOpenUIDelegate openDelegate = (UILoadTask.OnOpenUIDelegate)fun;
            if (openDelegate != null)
            {
                openDelegate(curWindow != null, param);
            }
        }
        // Pop windows close the loading spinner that ShowUI may have opened.
        if (pathData.uiType == UIPathData.UIType.TYPE_POP)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseZhuanJuHua);
        }
        OnUIChange(pathData);
        // Two seconds later CheckPopUIDic runs once to prune destroyed pop windows and fix the
        // main UI state. Each call replaces timerId with the newest timer.
        timerId = TimerManager.Inst.CreateTimer(2f, 0f, 1, false, new Timer.ProcessOnceCallBack(CheckPopUIDic), null, null, null);
    }

    /// <summary>
    /// Adds the component to the tracking list only if it is not already there, so the list holds
    /// no duplicates.
    /// </summary>
    public void AddUIComponentBase<T>(T comp) where T : ComponentBase
    {
        if (!m_UiComponents.Contains(comp))
        {
            m_UiComponents.Add(comp);
        }
    }

    /// <summary>
    /// Removes the component from the tracking list only; it stays on its game object.
    /// </summary>
    public void RemoveComponentBase<T>(T comp) where T : ComponentBase
    {
        m_UiComponents.Remove(comp);
    }

    /// <summary>
    /// Looks up the factory component of type T on obj and calls its OnDestroy directly. Nothing
    /// happens when obj has no such component.
    /// </summary>
    public void RemoveComponentBaseOnGameDestory<T>(GameObject obj) where T : ComponentBase
    {
        T component = ComponentFactory.Inst.GetComponent<T>(obj, null);
        if (component != null)
        {
            component.OnDestroy();
        }
    }

    /// <summary>
    /// Loads a sub panel by its table path as a free-standing item, like LoadItem. The table is
    /// checked before the singleton, so an unknown id logs an error even before Awake has run.
    /// </summary>
    public static bool LoadUISubPanel(int id, UILoadTask.OnLoadUIItemDelegate delLoadItem, object param = null)
    {
        Shark.Tab_UISubPanelPath subPanelPath = Shark.DataInstance<Shark.Tab_UISubPanelPath>.Instance.GetDataById(id);
        if (subPanelPath == null)
        {
            LogModule.ErrorLog("Tab_UISubPanelPath Is Null !!!  id =" + id.ToString());
            return false;
        }
        if (m_instance == null)
        {
            return false;
        }
        m_instance.LoadUIItem(subPanelPath.Path, delLoadItem, param);
        return true;
    }

    /// <summary>
    /// Despite its name, this waits only until the end of the current frame. It collects garbage on
    /// the sixth call since the last collection, or when 300 seconds of game time have passed since
    /// it. Because fTimeLastGC starts at 0, the first call made after 300 seconds also collects.
    /// </summary>
    private IEnumerator GCAfterOneSceond()
    {
        yield return new WaitForEndOfFrame();
        nCountGC++;
        if (nCountGC > 5 || Time.time - fTimeLastGC > 300f)
        {
            System.GC.Collect();
            nCountGC = 0;
            fTimeLastGC = Time.time;
        }
    }

    /// <summary>
    /// Prefab callback handed to PrefabLoadTask. It does nothing; the caller's delLoadItem, stored
    /// on the task, is what receives the loaded item.
    /// </summary>
    private void DoLoadUIItem(GameObject curItem, object param1, object param2, object param3)
    {
    }

    private void ClosePopUI(string name, bool bIsUnlock = false, bool bIsNormalClosed = true, UILoadTask.OnOpenUIDelegate delOpenUI = null, params object[] param)
    {
        OnClosePopUI(m_dicPopUI, name, bIsUnlock, bIsNormalClosed, delOpenUI, param);
    }

    /// <summary>
    /// Base and the other roots are reactivated only when a story window was actually removed,
    /// undoing the hiding done in DoAddUI.
    /// </summary>
    private void CloseStoryUI(string name)
    {
        if (TryDestroyUI(m_dicStoryUI, name))
        {
            BaseUIRoot.gameObject.SetActive(true);
            TipUIRoot.gameObject.SetActive(true);
            PopUIRoot.gameObject.SetActive(true);
            MenuPopUIRoot.gameObject.SetActive(true);
            MessageUIRoot.gameObject.SetActive(true);
            StoryUIRoot.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Base windows are only deactivated and stripped of their logic. The object stays in
    /// m_dicBaseUI, so reopening it goes through the reuse path in ShowUI.
    /// </summary>
    private void CloseBaseUI(string name)
    {
        if (m_dicBaseUI.ContainsKey(name))
        {
            m_dicBaseUI[name].SetActive(false);
            RemoveComponentBase(m_dicBaseUI[name], name);
        }
    }

    /// <summary>
    /// Tip and top windows are cached or recycled by TryDestroyUI; a missing name does nothing.
    /// </summary>
    private void CloseTipUI(string name)
    {
        TryDestroyUI(m_dicTipUI, name);
    }

    private void CloseMenuPopUI(string name)
    {
        OnClosePopUI(m_dicMenuPopUI, name, false, true, null);
    }

    private void CloseMessageUI(string name)
    {
        TryDestroyUI(m_dicMessageUI, name);
    }

    /// <summary>
    /// Roots are reactivated only when a death window was actually removed, undoing
    /// ReliveCloseOtherSubUI.
    /// </summary>
    private void CloseDeathUI(string name)
    {
        if (TryDestroyUI(m_dicDeathUI, name))
        {
            m_instance.PopUIRoot.gameObject.SetActive(true);
            m_instance.MenuPopUIRoot.gameObject.SetActive(true);
            m_instance.TipUIRoot.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Prefixes the table path with UI/ using a pooled builder, then queues a UILoadTask on
    /// ABManager. The task carries the path data, the callback and the parameters.
    /// </summary>
    private void LoadUI(UIPathData uiData, UILoadTask.OnOpenUIDelegate delOpenUI = null, params object[] param1)
    {
        System.Text.StringBuilder builder = MyStrBuilder.Get();
        builder.Append("UI/");
        builder.Append(uiData.path);
        string uiPath = builder.ToString();
        MyStrBuilder.Recycle(builder);
        GameManager.gameManager.ABManager.AddLoadTask(new UILoadTask(uiPath, uiData, delOpenUI, param1));
    }

    /// <summary>
    /// Same UI/ prefix as LoadUI, but as a PrefabLoadTask owned by UI Root. delLoadItem is set both
    /// through the constructor and on m_delUIItemLoad.
    /// </summary>
    private void LoadUIItem(string strPath, UILoadTask.OnLoadUIItemDelegate delLoadItem, object param = null)
    {
        System.Text.StringBuilder builder = MyStrBuilder.Get();
        builder.Append("UI/");
        builder.Append(strPath);
        string itemPath = builder.ToString();
        MyStrBuilder.Recycle(builder);
        PrefabLoadTask loadTask = new PrefabLoadTask(itemPath, new PrefabLoadTask.OnPrefabLoadDelegate(DoLoadUIItem), _goUIRoot, delLoadItem, param, null);
        loadTask.m_delUIItemLoad = delLoadItem;
        GameManager.gameManager.ABManager.AddLoadTask(loadTask);
    }

    public static void LoadUIPrefab(string path, PrefabLoadTask.OnPrefabLoadDelegate delFun, GameObject objOwer)
    {
        GameManager.gameManager.ABManager.AddLoadTask(new PrefabLoadTask(path, delFun, objOwer, null, null, null));
    }

    /// <summary>
    /// Instantiates the MenuSubUIShield resource and parents it under the window at its origin with
    /// unit scale. If the resource is missing, it logs an error and the window opens without it.
    /// </summary>
    private static void LoadMenuSubUIShield(GameObject newWindow)
    {
        GameObject shield = ResourceManager.InstantiateResource("UI/MenuSubUIShield", "", null, default(Vector3), default(Quaternion)) as GameObject;
        if (shield == null)
        {
            LogModule.ErrorLog("can not open MenuSubUIShield path not found");
            return;
        }
        shield.transform.parent = newWindow.transform;
        shield.transform.localPosition = Vector3.zero;
        shield.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Skips running scenes 0 and 1. Otherwise it parents the PopUIBlack prefab under the window at
    /// its origin with unit scale.
    /// </summary>
    private static void LoadPopUIShield(GameObject newWindow)
    {
        if (GameManager.gameManager.RunningScene == 0 || GameManager.gameManager.RunningScene == 1)
        {
            return;
        }
        GameObject shield = ResourceManager.InstantiateResource("Prefab/UI/PopUIBlack", "", null, default(Vector3), default(Quaternion)) as GameObject;
        if (shield == null)
        {
            LogModule.ErrorLog("can not open PopUIBlack path not found");
            return;
        }
        shield.transform.parent = newWindow.transform;
        shield.transform.localPosition = Vector3.zero;
        shield.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Creates an empty object under UI Root at the origin with unit scale. Awake uses it for each
    /// missing layer root.
    /// </summary>
    private GameObject AddObjToRoot(string name)
    {
        GameObject rootObj = new GameObject();
        rootObj.transform.parent = _transUIRoot;
        rootObj.transform.localPosition = Vector3.zero;
        rootObj.transform.localScale = Vector3.one;
        rootObj.name = name;
        return rootObj;
    }

    private bool SubUIShow()
    {
        if (SubUICount() > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Counts pop, story, tip (including top) and menu pop windows. Base, message and death windows
    /// are not counted, and hidden cached windows are not in any of these dictionaries.
    /// </summary>
    public int SubUICount()
    {
        return m_dicPopUI.Count + m_dicStoryUI.Count + m_dicTipUI.Count + m_dicMenuPopUI.Count;
    }

    public int GetTipUICount()
    {
        return m_dicTipUI.Count;
    }

    /// <summary>
    /// True only when the single tip open is TowerCountDownEnterPanel.
    /// </summary>
    private bool IsCountDownTip()
    {
        if (GetTipUICount() == 1)
        {
            foreach (KeyValuePair<string, GameObject> entry in m_dicTipUI)
            {
                if (entry.Key == "TowerCountDownEnterPanel")
                {
                    return true;
                }
            }
        }
        return false;
    }

    public static void AddMask(UIPathData uiPathData)
    {
        if (m_instance != null)
        {
            m_instance.m_SubUIMask.Add(uiPathData.name);
        }
    }

    public static void RemoveMask(UIPathData uiPathData)
    {
        if (m_instance != null)
        {
            m_instance.m_SubUIMask.Remove(uiPathData.name);
        }
    }

    public static int GetUIClickMaskCount()
    {
        return m_instance.m_SubUIMask.Count;
    }

    /// <summary>
    /// Scene class 101 never filters input while only the countdown tip is open. Otherwise input is
    /// filtered when unmasked sub windows exist; for example, two pop windows with one masked give
    /// 2 - 1 = 1, so it returns true.
    /// </summary>
    public static bool IsFilterInput()
    {
        if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 101 && m_instance.IsCountDownTip())
        {
            return false;
        }
        if (m_instance.SubUICount() - GetUIClickMaskCount() > 0)
        {
            return true;
        }
        return false;
    }

    public static bool IsSubUIShow()
    {
        return m_instance != null && m_instance.SubUIShow();
    }

    /// <summary>
    /// Names are copied first because each close removes entries from the dictionary being read.
    /// ClosePopUI runs with bIsUnlock false and a normal close, so the main UI is shown again and
    /// the back stack may pop.
    /// </summary>
    private void ReliveCloseOtherSubUI()
    {
        List<string> names = new List<string>();
        foreach (string key in m_dicPopUI.Keys)
        {
            names.Add(key);
        }
        for (int i = 0; i < names.Count; i++)
        {
            ClosePopUI(names[i], false, true, null);
        }
        names.Clear();
        foreach (string key in m_dicMenuPopUI.Keys)
        {
            names.Add(key);
        }
        for (int i = 0; i < names.Count; i++)
        {
            CloseMenuPopUI(names[i]);
        }
        names.Clear();
        foreach (string key in m_dicTipUI.Keys)
        {
            names.Add(key);
        }
        for (int i = 0; i < names.Count; i++)
        {
            CloseTipUI(names[i]);
        }
        names.Clear();
        // Message windows whose name contains UILoading stay open, so a loading screen survives
        // death.
        foreach (string key in m_dicMessageUI.Keys)
        {
            if (!key.Contains("UILoading"))
            {
                names.Add(key);
            }
        }
        for (int i = 0; i < names.Count; i++)
        {
            CloseMessageUI(names[i]);
        }
        m_instance.PopUIRoot.gameObject.SetActive(false);
        m_instance.MenuPopUIRoot.gameObject.SetActive(false);
        m_instance.TipUIRoot.gameObject.SetActive(false);
        // Forgets every hidden cached window, so later opens load fresh objects. ClearAllCacheUI
        // then empties the back stack, so nothing reopens afterwards.
        m_dicCacheUI.Clear();
        ClearAllCacheUI();
        CameraEffectManager.instance.HideBoxBlur();
    }

    /// <summary>
    /// Closes at most one window from each of the pop, menu pop and tip dictionaries, whichever the
    /// enumeration yields first. The break also stops the loop before the close changes the
    /// dictionary.
    /// </summary>
    public static void NewPlayerGuideCloseSubUI()
    {
        foreach (KeyValuePair<string, GameObject> entry in m_instance.m_dicPopUI)
        {
            m_instance.ClosePopUI(entry.Key, false, true, null);
            break;
        }
        foreach (KeyValuePair<string, GameObject> entry in m_instance.m_dicMenuPopUI)
        {
            m_instance.CloseMenuPopUI(entry.Key);
            break;
        }
        foreach (KeyValuePair<string, GameObject> entry in m_instance.m_dicTipUI)
        {
            m_instance.CloseTipUI(entry.Key);
            break;
        }
    }

    /// <summary>
    /// For example, two ShowUI calls for the same window leave its count at 2, and one CloseUI
    /// brings it back to 1.
    /// </summary>
    private void AddLoadDicRefCount(string pathName)
    {
        if (m_dicWaitLoad.ContainsKey(pathName))
        {
            m_dicWaitLoad[pathName]++;
            return;
        }
        m_dicWaitLoad.Add(pathName, 1);
    }

    /// <summary>
    /// Returns false when the name has no pending request. Otherwise it decrements the count and
    /// drops the entry at zero or below.
    /// </summary>
    private bool RemoveLoadDicRefCount(string pathName)
    {
        if (!m_dicWaitLoad.ContainsKey(pathName))
        {
            return false;
        }
        m_dicWaitLoad[pathName]--;
        if (m_dicWaitLoad[pathName] <= 0)
        {
            m_dicWaitLoad.Remove(pathName);
        }
        return true;
    }

    /// <summary>
    /// The name is ignored; the object always goes back to ABManager through Recycle.
    /// </summary>
    private void DestroyUI(string name, GameObject obj)
    {
        GameManager.gameManager.ABManager.Recycle(obj);
    }

    /// <summary>
    /// Hides every window in curList except curName. On IsLowIOS, or when the window's path data
    /// says it is destroyed on unload, its id goes on the back stack (never 76), the blur is hidden
    /// and the object is recycled. Otherwise the object is parked in m_dicCacheUI. Entries are
    /// removed from curList after the loop.
    /// </summary>
    private void OnLoadNewPopUI(Dictionary<string, GameObject> curList, string curName)
    {
        if (curList == null)
        {
            return;
        }
        if (curList.Count > 0)
        {
            objToRemove.Clear();
            string failedKey = string.Empty;
            foreach (KeyValuePair<string, GameObject> entry in curList)
            {
                if (curName == entry.Key)
                {
                    continue;
                }
                try
                {
                    entry.Value.SetActive(false);
                    objToRemove.Add(entry.Key);
                    if (GameManager.gameManager.IsLowIOS || UIPathData.m_DicUIName.ContainsKey(entry.Key) && UIPathData.m_DicUIName[entry.Key].isDestroyOnUnload)
                    {
                        UIPathData pathData = UIPathData.GetUIPathData(entry.Key);
                        if (pathData != null && pathData.id != 76)
                        {
                            SetCacheUIId(pathData.id);
                        }
                        CameraEffectManager.instance.HideBoxBlur();
                        DestroyUI(entry.Key, entry.Value);
                        RemoveComponentBase(entry.Value, entry.Key);
                    }
                    else
                    {
                        m_dicCacheUI.Add(entry.Key, entry.Value);
                    }
                }
                catch (System.Exception)
                {
                    failedKey = entry.Key;
                }
            }
            if (!string.IsNullOrEmpty(failedKey))
            {
                curList.Remove(failedKey);
            }
            for (int i = 0; i < objToRemove.Count; i++)
            {
                if (curList.ContainsKey(objToRemove[i]))
                {
                    curList.Remove(objToRemove[i]);
                }
            }
        }
    }

    /// <summary>
    /// Looks the window up in its layer's dictionary and closes it immediately through
    /// OnCommonCloseUI. It does nothing for an unknown name, for nAnimationType -1, or when the
    /// object is missing or destroyed.
    /// </summary>
    private void OnCloseUIAnimation(string curName)
    {
        UIPathData pathData = UIPathData.GetUIPathData(curName);
        if (pathData != null && pathData.nAnimationType != -1)
        {
            GameObject uiObj = null;
            switch (pathData.uiType)
            {
                case UIPathData.UIType.TYPE_BASE:
                    m_dicBaseUI.TryGetValue(curName, out uiObj);
                    break;
                case UIPathData.UIType.TYPE_DEATH:
                    m_dicDeathUI.TryGetValue(curName, out uiObj);
                    break;
                case UIPathData.UIType.TYPE_MENUPOP:
                    m_dicMenuPopUI.TryGetValue(curName, out uiObj);
                    break;
                case UIPathData.UIType.TYPE_MESSAGE:
                    m_dicMessageUI.TryGetValue(curName, out uiObj);
                    break;
                case UIPathData.UIType.TYPE_STORY:
                    m_dicStoryUI.TryGetValue(curName, out uiObj);
                    break;
                case UIPathData.UIType.TYPE_TIP:
                    m_dicTipUI.TryGetValue(curName, out uiObj);
                    break;
                case UIPathData.UIType.TYPE_TOP:
                    m_dicTipUI.TryGetValue(curName, out uiObj);
                    break;
            }
            if (uiObj != null && !uiObj.Equals(null))
            {
                OnCommonCloseUI(curName);
            }
        }
    }

    /// <summary>
    /// Logs an error and returns for a null object. Otherwise it removes the logic type registered
    /// for windowName through ComponentFactory, and does nothing when no type is registered.
    /// </summary>
    private void RemoveComponentBase(GameObject obj, string windowName)
    {
        if (obj == null)
        {
            LogModule.ErrorLog(" obj is null in RemoveComponentBase for windowname is" + windowName);
            return;
        }
        System.Type logicType = Instance().GetTypeByName(windowName);
        if (logicType != null)
        {
            ComponentFactory.Inst.RemoveComponent(obj, logicType);
        }
    }

    /// <summary>
    /// Converts vParam to a window name with ToString, closes the window by its layer type and
    /// fires OnUIChange only if it was open beforehand. Pop windows are not handled here;
    /// ClosePopUI covers them.
    /// </summary>
    private void OnCommonCloseUI(object vParam)
    {
        string uiName = vParam.ToString();
        UIPathData pathData = UIPathData.GetUIPathData(uiName);
        bool isOpen = GetUIByUIInfo(pathData.id) != null && !GetUIByUIInfo(pathData.id).Equals(null);
        if (pathData != null)
        {
            switch (pathData.uiType)
            {
                case UIPathData.UIType.TYPE_BASE:
                    m_instance.CloseBaseUI(uiName);
                    break;
                case UIPathData.UIType.TYPE_STORY:
                    m_instance.CloseStoryUI(uiName);
                    break;
                case UIPathData.UIType.TYPE_TIP:
                    m_instance.CloseTipUI(uiName);
                    break;
                case UIPathData.UIType.TYPE_MENUPOP:
                    m_instance.CloseMenuPopUI(uiName);
                    break;
                case UIPathData.UIType.TYPE_MESSAGE:
                    m_instance.CloseMessageUI(uiName);
                    break;
                case UIPathData.UIType.TYPE_DEATH:
                    m_instance.CloseDeathUI(uiName);
                    break;
                case UIPathData.UIType.TYPE_TOP:
                    m_instance.CloseTipUI(uiName);
                    break;
            }
        }
        if (isOpen)
        {
            OnUIChange(pathData);
        }
    }

    /// <summary>
    /// Closes a pop or menu pop window. Window 220 is always looked up in the menu pop dictionary
    /// and every other window in the pop dictionary, whatever curList is. The blur is hidden only
    /// when the list becomes empty. A normal close drops the window's tab and equip caches and
    /// reopens the back-stack top.
    /// </summary>
    private void OnClosePopUI(Dictionary<string, GameObject> curList, string curName, bool bIsUnlock = false, bool bIsNormalClosed = true, UILoadTask.OnOpenUIDelegate delOpenUI = null, params object[] param)
    {
        UIPathData pathData = UIPathData.GetUIPathData(curName);
        if (pathData == null)
        {
            return;
        }
        if (pathData.nAnimationType != -1)
        {
            GameObject uiObj = null;
            if (pathData.id == 220)
            {
                if (!m_dicMenuPopUI.ContainsKey(curName))
                {
                    return;
                }
                uiObj = m_dicMenuPopUI[curName];
            }
            else
            {
                if (!m_dicPopUI.ContainsKey(curName))
                {
                    return;
                }
                uiObj = m_dicPopUI[curName];
            }
            if (uiObj != null && !uiObj.Equals(null))
            {
                OnEndCloseUI(curList, curName, bIsUnlock, bIsNormalClosed, delOpenUI, param);
            }
        }
        else
        {
            if (TryDestroyUI(curList, curName, pathData.id) && curList.Count == 0)
            {
                CameraEffectManager.instance.HideBoxBlur();
            }
            if (!bIsUnlock)
            {
                // This tests whether curName is a substring of the literal, so ArtifactUI and
                // MenuUIRoot both match and move the main UI back into view.
                if ("ArtifactUI_MenuUIRoot".Contains(curName))
                {
                    ShowMianUIByMove();
                }
                ShowMainUI();
            }
            if (bIsNormalClosed)
            {
                RemoveCacheUIInfo();
                DelCacheClickedEquip(pathData.id);
                RunCacheUI(true, delOpenUI, param);
            }
        }
    }

    /// <summary>
    /// Takes its arguments boxed as objects. Both flags are parsed from their ToString text, and a
    /// null vParam4 or vParam5 becomes a null delegate or parameter array. After the same close
    /// steps as the non-animated branch, it always fires OnUIChange.
    /// </summary>
    private void OnEndCloseUI(object vParam0, object vParam1, object vParam2, object vParam3, object vParam4, object vParam5)
    {
        Dictionary<string, GameObject> curList = vParam0 as Dictionary<string, GameObject>;
        string curName = vParam1.ToString();
        bool bIsUnlock = bool.Parse(vParam2.ToString());
        bool bIsNormalClosed = bool.Parse(vParam3.ToString());
        UILoadTask.OnOpenUIDelegate delOpenUI = vParam4 as UILoadTask.OnOpenUIDelegate;
        object[] param = vParam5 as object[];
        UIPathData pathData = UIPathData.GetUIPathData(curName);
        if (pathData != null)
        {
            if (TryDestroyUI(curList, curName, pathData.id) && curList.Count == 0)
            {
                CameraEffectManager.instance.HideBoxBlur();
            }
            if (!bIsUnlock)
            {
                if ("ArtifactUI_MenuUIRoot".Contains(curName))
                {
                    ShowMianUIByMove();
                }
                ShowMainUI();
            }
            if (bIsNormalClosed)
            {
                RemoveCacheUIInfo();
                DelCacheClickedEquip(pathData.id);
                RunCacheUI(true, delOpenUI, param);
            }
            OnUIChange(pathData);
        }
    }

    public static void DestoryPartInPopUIRoot()
    {
    }

    /// <summary>
    /// Returns false when the list is null, lacks the name, or holds a null object; a null object's
    /// entry is removed first. A registered window that is not destroy-on-unload is deactivated and
    /// parked in m_dicCacheUI unless the device is IsLowIOS; any other window is recycled. Either
    /// way the entry leaves curList.
    /// </summary>
    private bool TryDestroyUI(Dictionary<string, GameObject> curList, string curName, int uiInfoType = -1)
    {
        if (curList == null)
        {
            return false;
        }
        if (!curList.ContainsKey(curName))
        {
            return false;
        }
        GameObject uiObj = curList[curName];
        if (uiObj == null)
        {
            curList.Remove(curName);
            return false;
        }
        if (!GameManager.gameManager.IsLowIOS && UIPathData.m_DicUIName.ContainsKey(curName) && !UIPathData.m_DicUIName[curName].isDestroyOnUnload)
        {
            uiObj.SetActive(false);
            m_dicCacheUI.Add(curName, uiObj);
        }
        else
        {
            DestroyUI(curName, uiObj);
        }
        curList.Remove(curName);
        // For a resident id, the object is also kept in m_dicResidentUI for ShowUI to reuse. Its
        // logic component is removed only when an entry was already stored. Non-resident windows
        // always lose their logic component.
        if (uiInfoType > 0 && m_dicResidentUIId.Contains(uiInfoType))
        {
            GameObject residentObj;
            if (m_dicResidentUI.TryGetValue(curName, out residentObj))
            {
                RemoveComponentBase(uiObj, curName);
            }
            m_dicResidentUI.Add(curName, uiObj);
        }
        else
        {
            RemoveComponentBase(uiObj, curName);
        }
        // Afterwards, entries whose objects Unity has destroyed are removed. Equals(null) is true
        // for destroyed UnityEngine objects even though the reference itself is not null.
        List<string> nullKeys = new List<string>();
        foreach (KeyValuePair<string, GameObject> entry in curList)
        {
            if (entry.Value == null || entry.Value.Equals(null))
            {
                nullKeys.Add(entry.Key);
            }
        }
        for (int i = 0; i < nullKeys.Count; i++)
        {
            curList.Remove(nullKeys[i]);
        }
        return true;
    }

    /// <summary>
    /// Fires the events that close the player target board and the boss target board.
    /// </summary>
    public static void CloseTargetInfoBoard()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_CloseTargetInfoBoard_Player);
        CEventManager.Instance.FireEvent(EEventType.Event_CloseTargetBossBoard);
    }

    /// <summary>
    /// Formats value by treating id as the property type, then writes the result to the label
    /// through SetLabel.
    /// </summary>
    public static void SetLabelProp(UILabel label, int id, long value)
    {
        SetLabel(label, GetAttrValueTxt(value, (Shark.EPropertyType)id, 0));
    }

    /// <summary>
    /// A null label is ignored, and null or empty content clears the text.
    /// </summary>
    public static void SetLabel(UILabel label, string content)
    {
        if (label == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(content))
        {
            label.text = string.Empty;
            return;
        }
        label.text = content;
    }

    /// <summary>
    /// A null sprite is ignored, and empty content clears the sprite name without touching the
    /// atlas. A given atlas is applied before the name, so the name is resolved in that atlas.
    /// </summary>
    public static void SetSprite(UISprite sprite, string content, UIAtlas vAtlas = null)
    {
        if (sprite == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(content))
        {
            sprite.spriteName = string.Empty;
            return;
        }
        if (vAtlas != null)
        {
            SetAtlas(sprite, vAtlas);
        }
        sprite.spriteName = content;
    }

    /// <summary>
    /// A null atlas clears both the atlas and the sprite name. A non-null atlas replaces the atlas
    /// and keeps the current name.
    /// </summary>
    public static void SetAtlas(UISprite sprite, UIAtlas vAtlas = null)
    {
        if (sprite == null)
        {
            return;
        }
        if (vAtlas == null)
        {
            sprite.atlas = null;
            sprite.spriteName = string.Empty;
            return;
        }
        sprite.atlas = vAtlas;
    }

    /// <summary>
    /// Only qualities 0 to 8 change the sprite; any other value leaves it as it is.
    /// </summary>
    public static void SetItemQualityIcon(UISprite sprite, int quality)
    {
        if (sprite == null)
        {
            return;
        }
        if (quality >= 0 && quality < 9)
        {
            sprite.spriteName = Utils.GetItemQualityContent(quality);
        }
    }

    /// <summary>
    /// Out-of-range qualities are ignored. In range, the bracketed colour string from
    /// ItemQualityColor is applied through SetLabelColor.
    /// </summary>
    public static void SetLabelColorByQuality(UILabel label, int quality)
    {
        if (label == null)
        {
            return;
        }
        if (quality < 0 || quality >= ColorManager.ItemQualityColor.Length)
        {
            return;
        }
        SetLabelColor(label, ColorManager.ItemQualityColor[quality]);
    }

    /// <summary>
    /// Builds a bracketed colour from client dictionary string 3701 + quality - 1, so quality 2
    /// reads id 3702. The string is then applied through SetLabelColor, which strips the brackets
    /// again.
    /// </summary>
    public static void Set1stLevelUILabelColorByQuality(UILabel label, int quality)
    {
        if (label == null)
        {
            return;
        }
        if (quality < 0 || quality > ColorManager.ItemQualityColor.Length)
        {
            return;
        }
        System.Text.StringBuilder builder = MyStrBuilder.Get();
        builder.Append("[");
        builder.Append(StrDictionary.GetClientDictionaryString(3701 + quality - 1));
        builder.Append("]");
        string color = builder.ToString();
        MyStrBuilder.Recycle(builder);
        SetLabelColor(label, color);
    }

    /// <summary>
    /// Same range check as SetLabelColorByQuality. Get3rdLevelUIColorByQuality has no check of its
    /// own, so callers of it must keep nQuality within ItemQualityColor.
    /// </summary>
    public static void Set3rdLevelUILabelColorByQuality(UILabel label, int quality)
    {
        if (label == null)
        {
            return;
        }
        if (quality < 0 || quality >= ColorManager.ItemQualityColor.Length)
        {
            return;
        }
        string color = Get3rdLevelUIColorByQuality(quality);
        SetLabelColor(label, color);
    }

    public static string Get3rdLevelUIColorByQuality(int nQuality)
    {
        return ColorManager.ItemQualityColor[nQuality];
    }

    /// <summary>
    /// The card colour string starts with a #{id} prefix, so everything before the first [ is cut
    /// off before SetLabelColor strips the brackets. Negative qualities are ignored.
    /// </summary>
    public static void SetCardUILabelColorByQuality(UILabel label, int quality)
    {
        if (label == null)
        {
            return;
        }
        if (quality < 0)
        {
            return;
        }
        string color = GetCardUIColorByQuality(quality);
        color = color.Substring(color.IndexOf('['));
        SetLabelColor(label, color);
    }

    /// <summary>
    /// Returns the text #{id}[colour], where id is 2011500 + nQuality and colour is that client
    /// dictionary string; quality 3 gives #{2011503} followed by string 2011503 in brackets.
    /// </summary>
    public static string GetCardUIColorByQuality(int nQuality)
    {
        System.Text.StringBuilder builder = MyStrBuilder.Get();
        builder.Append("#{");
        builder.Append(2011500 + nQuality);
        builder.Append("}");
        builder.Append("[");
        builder.Append(StrDictionary.GetClientDictionaryString(2011500 + nQuality));
        builder.Append("]");
        string color = builder.ToString();
        MyStrBuilder.Recycle(builder);
        return color;
    }

    /// <summary>
    /// A null label is ignored. Otherwise the colour comes from ColorManager.GetAttrColor for the
    /// item's attribute at nIdx.
    /// </summary>
    public static void SetEquipExAttrColorByQuality(UILabel label, Games.Item.CItem vItem, int nIdx)
    {
        if (label == null)
        {
            return;
        }
        SetLabelColor(label, GameManager.Instance.ColorManager.GetAttrColor(vItem, nIdx));
    }

    /// <summary>
    /// Power for attribute attrId. The subtraction uses initialValue, which the line before the
    /// branches sets to 0, so in practice it only floors negative values at zero. Type 0 is Ratio *
    /// value. Type 1 is value / 10000 * config 1001 Param * Ratio; for example, value 5000, Param 2
    /// and Ratio 3 give 3. Type 2 uses the sum of configs 1004 and 1006. Unknown ids and other
    /// types log an error and return 0.
    /// </summary>
    public static float GetNewAttrPower(int attrValue, int attrId)
    {
        Shark.Tab_AttrPowerBase powerBase = Shark.DataInstance<Shark.Tab_AttrPowerBase>.Instance.GetDataById(attrId);
        if (powerBase == null)
        {
            LogModule.ErrorLog(string.Format("GetNewSysPower 屬性ID:{0}不存在於AttrPowerBase表中", attrId));
            return 0f;
        }
        int initialValue = powerBase.InitialValue;
        if (initialValue < 0)
        {
            initialValue = 0;
        }
        initialValue = 0;
        if (powerBase.PowerType == 0)
        {
            return powerBase.Ratio * attrValue;
        }
        if (1 == powerBase.PowerType)
        {
            Shark.Tab_ClientConfig config = Shark.DataInstance<Shark.Tab_ClientConfig>.Instance.GetDataById(1001);
            return Mathf.Max(0, attrValue - initialValue) * 1f / 10000f * config.Param * powerBase.Ratio;
        }
        if (2 == powerBase.PowerType)
        {
            Shark.Tab_ClientConfig config1 = Shark.DataInstance<Shark.Tab_ClientConfig>.Instance.GetDataById(1004);
            Shark.Tab_ClientConfig config2 = Shark.DataInstance<Shark.Tab_ClientConfig>.Instance.GetDataById(1006);
            return Mathf.Max(0, attrValue - initialValue) * 1f / 10000f * (config1.Param + config2.Param) * powerBase.Ratio;
        }
        LogModule.ErrorLog(string.Format("GetNewSysPower AttrPowerBase表中ID:{0} 配置不是新屬性", attrId));
        return 0f;
    }

    /// <summary>
    /// Unpacks a value stored as value * 1000 + type; for example, 250012 gives value 250 and type
    /// 12.
    /// </summary>
    public static string GetThousandAttrValueTxtByAttrAndValue(int nAttrAndValue)
    {
        return GetAttrValueTxt(nAttrAndValue / 1000, (Shark.EPropertyType)(nAttrAndValue % 1000), 0);
    }

    /// <summary>
    /// Turns a raw attribute value into display text by property type. Types not listed fall
    /// through to the plain integer text, and nLevel matters only for the two level-based types.
    /// </summary>
    public static string GetAttrValueTxt(long nValue, Shark.EPropertyType eType, int nLevel = 0)
    {
        string text = "";
        switch (eType)
        {
            case Shark.EPropertyType.EProperty_MedicineIncHpPercent:
                // Shown as the value divided by 100 with trailing zeros and the point trimmed:
                // 1250 gives 12.5 and 300 gives 3. No percent sign is added for this type.
                text = (nValue / 100f).ToString("f2");
                text = text.TrimEnd('0');
                text = text.TrimEnd('.');
                break;
            case Shark.EPropertyType.EProperty_LingBao:
            case Shark.EPropertyType.EProperty_SkillDamageIncPercent:
            case Shark.EPropertyType.EProperty_Critical:
            case Shark.EPropertyType.EProperty_DeCritical:
            case Shark.EPropertyType.EProperty_Penetrate:
            case Shark.EPropertyType.EProperty_Tenacity:
            case Shark.EPropertyType.EProperty_CritDamInc:
            case Shark.EPropertyType.EProperty_CritDamDec:
            case Shark.EPropertyType.EProperty_ShanBiLv:
            case Shark.EPropertyType.EProperty_DamageIncPercent5:
            case Shark.EPropertyType.EProperty_DamageIncPercent6:
            case Shark.EPropertyType.EProperty_DamageIncPercent7:
            case Shark.EPropertyType.EProperty_DamageIncPercent8:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent5:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent6:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent7:
            case Shark.EPropertyType.EProperty_HpMaxPercent:
            case Shark.EPropertyType.EProperty_PAttackPercent:
            case Shark.EPropertyType.EProperty_AttackShenBingIncPercent:
            case Shark.EPropertyType.EProperty_MAttackPercent:
            case Shark.EPropertyType.EProperty_HpShenBingIncPercent:
            case Shark.EPropertyType.EProperty_DamageIncPercent:
            case Shark.EPropertyType.EProperty_PMAttackPercent:
            case Shark.EPropertyType.EProperty_PMDefencePercent:
            case Shark.EPropertyType.EProperty_DamageIncPercent1:
            case Shark.EPropertyType.EProperty_DamageIncPercent2:
            case Shark.EPropertyType.EProperty_DamageIncPercent3:
            case Shark.EPropertyType.EProperty_DamageIncPercent4:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent1:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent2:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent3:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent4:
            case Shark.EPropertyType.EProperty_PVPDamageIncPercent:
            case Shark.EPropertyType.EProperty_PVPDamageDecPercent:
            case Shark.EPropertyType.EProperty_NormalBattleHealing:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent:
            case Shark.EPropertyType.EProperty_MissIncPercent:
            case Shark.EPropertyType.EProperty_AttackSpeed:
            case Shark.EPropertyType.EProperty_MoneyDropPercent:
            case Shark.EPropertyType.EProperty_EquipDropPercent:
            case Shark.EPropertyType.EProperty_StarSoulAttackIncPercent:
            case Shark.EPropertyType.EProperty_ExpRateAddtional:
            case Shark.EPropertyType.EProperty_PMDefeceIncPercentByArmor:
            case Shark.EPropertyType.EProperty_HpIncPercentByArmor:
            case Shark.EPropertyType.EProperty_PMAttackIncPercentBySQ:
            case Shark.EPropertyType.EProperty_PMAttackIncPercentByWeapon:
            case Shark.EPropertyType.EProperty_HuiXinHitRate:
            case Shark.EPropertyType.EProperty_HuiXinDamageIncPercent:
            case Shark.EPropertyType.EProperty_AttackRecoverHpRate:
            case Shark.EPropertyType.EProperty_SYDropRateIncPercent:
            case Shark.EPropertyType.EProperty_HpIncPercentByRide:
            case Shark.EPropertyType.EProperty_PMAttackIncPercentByRide:
            case Shark.EPropertyType.EProperty_PMDefenceIncPercentByRide:
            case Shark.EPropertyType.EProperty_PetAttackToHpRatio:
            case Shark.EPropertyType.EProperty_PetAttackToAttackRatio:
            case Shark.EPropertyType.EProperty_PetAttackToPMDefenceRatio:
            case Shark.EPropertyType.EProperty_AttackSpeedPercent:
            case Shark.EPropertyType.EProperty_BaseMaxHpPercent:
            case Shark.EPropertyType.EProperty_BasePMDefencePercent:
            case Shark.EPropertyType.EProperty_BaseMissPercent:
            case Shark.EPropertyType.EProperty_BasePMAttackPercent:
            case Shark.EPropertyType.EProperty_BaseHitPercent:
            case Shark.EPropertyType.EProperty_ElemAttackPercent:
            case Shark.EPropertyType.EProperty_ElemDefencePercent:
            case Shark.EPropertyType.EPRoperty_EquipBasePropIncPercent:
            case Shark.EPropertyType.EProperty_BlockPercent:
            case Shark.EPropertyType.EProperty_BlockIncPercent:
            case Shark.EPropertyType.EProperty_BlockDecPercent:
            case Shark.EPropertyType.EProperty_PenetrationPercent:
            case Shark.EPropertyType.EProperty_SkillDamageDelPercent:
            case Shark.EPropertyType.EProperty_BaoShiHpIncPercent:
            case Shark.EPropertyType.EProperty_BaoShiPMAttackIncPercent:
            case Shark.EPropertyType.EProperty_ShengLingIncPercent:
            case Shark.EPropertyType.EProperty_FaYuanIncPercent:
            case Shark.EPropertyType.EProperty_TianXinIncPercent:
            case Shark.EPropertyType.EProperty_ShengLingAttackIncPercent:
            case Shark.EPropertyType.EProperty_ShengLingDefenceIncPercent:
            case Shark.EPropertyType.EProperty_ShengLingHpIncPercent:
            case Shark.EPropertyType.EProperty_DamageIncPercent9:
            case Shark.EPropertyType.EProperty_DamageIncPercent10:
            case Shark.EPropertyType.EProperty_DamageIncPercent11:
            case Shark.EPropertyType.EProperty_DamageIncPercent12:
            case Shark.EPropertyType.EProperty_DamageIncPercent13:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent8:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent9:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent10:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent11:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent12:
            case Shark.EPropertyType.EProperty_DamageIncPercent14:
            case Shark.EPropertyType.EProperty_DamageIncPercent15:
            case Shark.EPropertyType.EProperty_DamageIncPercent16:
            case Shark.EPropertyType.EProperty_DamageIncPercent17:
            case Shark.EPropertyType.EProperty_DamageIncPercent18:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent13:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent14:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent15:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent16:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent17:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent18:
            case Shark.EPropertyType.EProperty_BloodIncPercent:
            case Shark.EPropertyType.EProperty_TeZhiIncPercent:
            case Shark.EPropertyType.EProperty_LingGangValueIncPercent:
            case Shark.EPropertyType.EProperty_RecoverLGValueIncPercent:
            case Shark.EPropertyType.EProperty_PVPDamIncPercent1:
            case Shark.EPropertyType.EProperty_PVPDamIncPercent2:
            case Shark.EPropertyType.EProperty_PVPDamIncPercent3:
            case Shark.EPropertyType.EProperty_PVPDamIncPercent4:
            case Shark.EPropertyType.EProperty_PVPDamDelPercent1:
            case Shark.EPropertyType.EProperty_PVPDamDelPercent2:
            case Shark.EPropertyType.EProperty_PVPDamDelPercent3:
            case Shark.EPropertyType.EProperty_PVPDamDelPercent4:
            case Shark.EPropertyType.EProperty_HuiXinHitDecRate:
            case Shark.EPropertyType.EProperty_HuiXinDamageDecPrecent:
            case Shark.EPropertyType.EProperty_YuanShenAddExpRate:
            case Shark.EPropertyType.EProperty_ShenYuHitPercent:
            case Shark.EPropertyType.EProperty_ShenYuMissPercent:
            case Shark.EPropertyType.EProperty_ShenYuPercent:
            case Shark.EPropertyType.EProperty_ShenYuIncPercent:
            case Shark.EPropertyType.EProperty_ShenJiPercent:
            case Shark.EPropertyType.EProperty_ShenJiDelPercent:
            case Shark.EPropertyType.EProperty_ShenJiDamIncPercent:
            case Shark.EPropertyType.EProperty_ShenJiDamDelPercent:
            case Shark.EPropertyType.EProperty_PMDamageDecPercent19:
            case Shark.EPropertyType.EProperty_ShenTongPVPDamageIncPercent:
            case Shark.EPropertyType.EProperty_ShenTongPVEDamageIncPercent1:
            case Shark.EPropertyType.EProperty_ShenTongPVEDamageIncPercent2:
            case Shark.EPropertyType.EProperty_DestinyBloodPercent:
            case Shark.EPropertyType.EProperty_DestinyPathPercent:
            case Shark.EPropertyType.EProperty_RealmSuppressPercent:
            case Shark.EPropertyType.EProperty_RealmResistPercent:
            case Shark.EPropertyType.EProperty_RealPercent:
            case Shark.EPropertyType.EProperty_XingHuoIncPercent:
            case Shark.EPropertyType.EProperty_XingHuiIncPercent:
            case Shark.EPropertyType.EProperty_XingHunIncPercent:
            case Shark.EPropertyType.EProperty_DestinyPathPercent2:
            case Shark.EPropertyType.EProperty_WarPetCritical:
            case Shark.EPropertyType.EProperty_ShenWangZhanJiaDamInc:
            case Shark.EPropertyType.EProperty_GodAttackAddPercent:
            case Shark.EPropertyType.EProperty_GodDefenceAddPercent:
            case Shark.EPropertyType.EProperty_GodAttackDamIncPercnet1:
            case Shark.EPropertyType.EProperty_GodAttackDamIncPercnet2:
            case Shark.EPropertyType.EProperty_GodAttackDamIncPercnet3:
            case Shark.EPropertyType.EProperty_GodAttackDamIncPercnet4:
            case Shark.EPropertyType.EProperty_GodDefenceDamDelPercent1:
            case Shark.EPropertyType.EProperty_GodDefenceDamDelPercent2:
            case Shark.EPropertyType.EProperty_GodDefenceDamDelPercent3:
            case Shark.EPropertyType.EProperty_GodDefenceDamDelPercent4:
            case Shark.EPropertyType.EProperty_ExHpMaxPercent:
            case Shark.EPropertyType.EProperty_ExPMAttackPercent:
            case Shark.EPropertyType.EProperty_ExPMDefencePercent:
            case Shark.EPropertyType.EProperty_ExHitIncPercent:
            case Shark.EPropertyType.EProperty_ExAbsoluteHitPercent:
            case Shark.EPropertyType.EProperty_ExMissIncPercent:
            case Shark.EPropertyType.EProperty_ExAbsoluteMissPercent:
            case Shark.EPropertyType.EProperty_ExCritical:
            case Shark.EPropertyType.EProperty_ExDeCritical:
            case Shark.EPropertyType.EProperty_ExCritDamInc:
            case Shark.EPropertyType.EProperty_ExCritDamDec:
            case Shark.EPropertyType.EProperty_ExHuiXinHitRate:
            case Shark.EPropertyType.EProperty_ExHuiXinHitDecRate:
            case Shark.EPropertyType.EProperty_ExHXDamageIncPercent:
            case Shark.EPropertyType.EProperty_ExHuiXinDamageDecPrecent:
            case Shark.EPropertyType.EProperty_ExPenetrationPercent:
            case Shark.EPropertyType.EProperty_ExBlockPercent:
            case Shark.EPropertyType.EProperty_ExBlockIncPercent:
            case Shark.EPropertyType.EProperty_ExBlockDecPercent:
            case Shark.EPropertyType.EProperty_ExSkillDamageIncPercent:
            case Shark.EPropertyType.EProperty_ExSkillDamageDelPercent:
            case Shark.EPropertyType.EProperty_ExSkillIncPercent:
            case Shark.EPropertyType.EProperty_ExSkillDecPercent:
            case Shark.EPropertyType.EProperty_ExDefenceDecPercent:
            case Shark.EPropertyType.EProperty_ExDefenceDecAntiPercent:
            case Shark.EPropertyType.EProperty_ExHpDecMaxPercent:
            case Shark.EPropertyType.EProperty_ExHpDecAntiMaxPercent:
            case Shark.EPropertyType.EProperty_ExDamageIncPercent:
            case Shark.EPropertyType.EProperty_ExDamageDecPercent:
            case Shark.EPropertyType.EProperty_ExDamageIncBuffPercent:
            case Shark.EPropertyType.EProperty_ExDamageDecBuffPercent:
            case Shark.EPropertyType.EProperty_ExPVPDamageIncPercent:
            case Shark.EPropertyType.EProperty_ExPVPDamageDecPercent:
            case Shark.EPropertyType.EProperty_ExPVPDamageIncBuffPercent:
            case Shark.EPropertyType.EProperty_ExPVPDamageDecBuffPercent:
            case Shark.EPropertyType.EProperty_ExIgnoreDefPercent:
            case Shark.EPropertyType.EProperty_ExIgnoreDefAntiPercent:
                // Same scaling as above with a percent sign added, so 1250 gives 12.5% and 300
                // gives 3%. Zero is shown as a bare 0 with no sign.
                if (nValue != 0L)
                {
                    text = (nValue / 100f).ToString("f2");
                    text = text.TrimEnd('0');
                    text = text.TrimEnd('.');
                    text += "%";
                }
                else
                {
                    text += "0";
                }
                break;
            case Shark.EPropertyType.EProperty_RMB_AttackRecoverHpPerLvl:
            case Shark.EPropertyType.EProperty_RMB_AttackIncDamage:
                // These types show their dictionary name, a full-width colon and the value
                // GameDefineItem computes for nLevel. With a level of zero or less, question marks
                // stand in for the value.
                if (nLevel > 0)
                {
                    System.Text.StringBuilder builder = MyStrBuilder.Get();
                    Shark.EPropertyType outType = Shark.EPropertyType.EProperty_Invalid;
                    builder.Append(StrDictionary.GetClientDictionaryString((int)eType));
                    builder.Append("：");
                    builder.Append(Shark.GameDefineItem.GetRMBAttrValue(eType, nLevel, out outType).ToString());
                    text = builder.ToString();
                    MyStrBuilder.Recycle(builder);
                }
                else
                {
                    text = StrDictionary.GetClientDictionaryString((int)eType) + "：????";
                }
                break;
            default:
                text = nValue.ToString();
                break;
        }
        return text;
    }

    public static string GetAttrNameById(int nId)
    {
        return StrDictionary.GetClientDictionaryString(nId);
    }

    /// <summary>
    /// Unpacks value * 10000 + type; for example, 250012 gives value 25 and type 12.
    /// </summary>
    public static string GetAttrValueTxtByAttrAndValue(int nAttrAndValue)
    {
        return GetAttrValueTxt(nAttrAndValue / 10000, (Shark.EPropertyType)(nAttrAndValue % 10000), 0);
    }

    /// <summary>
    /// Prefixes a minus sign only for EProperty_DamageDec, and a plus sign for every other type.
    /// </summary>
    public static string GetAttrValueStringIncOrDel(long nValue, Shark.EPropertyType eType)
    {
        System.Text.StringBuilder builder = MyStrBuilder.Get();
        builder.Append(eType == Shark.EPropertyType.EProperty_DamageDec ? "-" : "+");
        builder.Append(GetAttrValueTxt(nValue, eType, 0));
        string text = builder.ToString();
        MyStrBuilder.Recycle(builder);
        return text;
    }

    /// <summary>
    /// Expects the colour wrapped in one character on each side, such as [ff0000ff]. The outer
    /// characters are cut off before parsing, and the remaining text must be 8 or 10 characters
    /// long or the label turns white.
    /// </summary>
    public static void SetLabelColor(UILabel label, string color)
    {
        if (label == null)
        {
            return;
        }
        color = color.Substring(1, color.Length - 2);
        label.color = Instance().getColorByString(color);
    }

    /// <summary>
    /// Index 0 of UINeedGoldColor is used when there is enough and index 1 when there is not. Each
    /// entry is stripped of its brackets and parsed, exactly as in SetLabelColor.
    /// </summary>
    public static void SetLabelColorByEnough(UILabel label, bool nEnough)
    {
        if (label == null)
        {
            return;
        }
        string color = "";
        if (nEnough)
        {
            color = ColorManager.UINeedGoldColor[0];
            color = color.Substring(1, color.Length - 2);
            label.color = Instance().getColorByString(color);
            return;
        }
        color = ColorManager.UINeedGoldColor[1];
        color = color.Substring(1, color.Length - 2);
        label.color = Instance().getColorByString(color);
    }

    /// <summary>
    /// Same as SetLabelColorByEnough but reads UIItemNumColor.
    /// </summary>
    public static void SetItemNumLabelColorByEnough(UILabel label, bool nEnough)
    {
        if (label == null)
        {
            return;
        }
        string color = "";
        if (nEnough)
        {
            color = ColorManager.UIItemNumColor[0];
            color = color.Substring(1, color.Length - 2);
            label.color = Instance().getColorByString(color);
            return;
        }
        color = ColorManager.UIItemNumColor[1];
        color = color.Substring(1, color.Length - 2);
        label.color = Instance().getColorByString(color);
    }

    /// <summary>
    /// Writes NGUI colour markup. The owned count uses UIItemNumColor[1] when it is below the need
    /// and [0] otherwise, [-] ends that colour, and the slash and need count use [0]. The label
    /// tint is reset to white so the markup colours show unchanged. For example, 3 of 5 shows 3 in
    /// the shortage colour.
    /// </summary>
    public static void SetItemNumLabelByTowColor(UILabel vLabel, int nOwnedCount, int nNeedCount)
    {
        vLabel.color = Color.white;
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        if (nOwnedCount < nNeedCount)
        {
            builder.Append(ColorManager.UIItemNumColor[1]);
        }
        else
        {
            builder.Append(ColorManager.UIItemNumColor[0]);
        }
        builder.Append(nOwnedCount).Append("[-]");
        builder.Append(ColorManager.UIItemNumColor[0]).Append("/").Append(nNeedCount);
        vLabel.text = builder.ToString();
    }

    /// <summary>
    /// Parses RRGGBBAA hex into a Color and caches it by the input string. An 8-character string is
    /// read whole; a 10-character one skips its first and last character. Any other length returns
    /// white and is not cached. For example, ff8000ff gives red 255, green 128, blue 0 and alpha
    /// 255, that is (1, 0.502, 0, 1).
    /// </summary>
    public Color getColorByString(string str)
    {
        Color cached;
        if (colorDic.TryGetValue(str, out cached))
        {
            return cached;
        }
        int start = 0;
        int end = 0;
        if (str.Length == 10)
        {
            start = 1;
            end = 9;
        }
        else if (str.Length == 8)
        {
            start = 0;
            end = 8;
        }
        else
        {
            return Color.white;
        }
        int red = 0;
        int green = 0;
        int blue = 0;
        int alpha = 0;
        int value = 0;
        for (int i = start; i < end; i++)
        {
            char ch = str[i];
            // Hex digit value: a to f minus 87 gives 10 to 15, A to F minus 55 gives the same, and
            // digits minus 48 give 0 to 9. Other characters are not rejected.
            if (ch >= 'a')
            {
                value = value * 16 + ch - 87;
            }
            else if (ch >= 'A')
            {
                value = value * 16 + ch - 55;
            }
            else
            {
                value = value * 16 + ch - 48;
            }
            // After every second character, the accumulated pair becomes one channel in R, G, B, A
            // order, and the accumulator restarts.
            switch (i - start)
            {
                case 1:
                    red = value;
                    value = 0;
                    break;
                case 3:
                    green = value;
                    value = 0;
                    break;
                case 5:
                    blue = value;
                    value = 0;
                    break;
                case 7:
                    alpha = value;
                    value = 0;
                    break;
            }
        }
        Color result = new Color(red / 255f, green / 255f, blue / 255f, alpha / 255f);
        colorDic.Add(str, result);
        return result;
    }

    /// <summary>
    /// Inverse of getColorByString. Each channel is scaled to 0 to 255 by truncation, clamped, and
    /// written as two lowercase hex digits in RGBA order without brackets. For example, (1, 0.5, 0,
    /// 1) gives ff7f00ff, because 0.5 * 255 truncates to 127.
    /// </summary>
    public string GetColorString(Color color)
    {
        int[] channels = new int[4];
        channels[0] = (int)(color.r * 255f);
        channels[1] = (int)(color.g * 255f);
        channels[2] = (int)(color.b * 255f);
        channels[3] = (int)(color.a * 255f);
        System.Text.StringBuilder builder = MyStrBuilder.Get();
        for (int i = 0; i < channels.Length; i++)
        {
            if (channels[i] < 0)
            {
                channels[i] = 0;
            }
            if (channels[i] > 255)
            {
                channels[i] = 255;
            }
            if (channels[i] < 16)
            {
                builder.Append("0");
            }
            builder.Append(System.Convert.ToString(channels[i], 16));
        }
        string result = builder.ToString();
        MyStrBuilder.Recycle(builder);
        return result;
    }

    /// <summary>
    /// Only true has an effect, moving the base root back to the origin; false leaves it where it
    /// is.
    /// </summary>
    public void CloseOrOpenBaseUI(bool baseUI)
    {
        if (baseUI)
        {
            BaseUIRoot.localPosition = new Vector3(0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Only true has an effect, moving the message root back to the origin.
    /// </summary>
    public void CloseOrOpenMesUI(bool mesUI)
    {
        if (mesUI)
        {
            MessageUIRoot.localPosition = new Vector3(0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Moves the first child of TipUIRoot to the origin, or 5000 units up to hide it. TipUIRoot
    /// must have at least one child, or GetChild throws.
    /// </summary>
    public void CloseOrOpenTipUI(bool mesUI)
    {
        if (mesUI)
        {
            TipUIRoot.GetChild(0).localPosition = new Vector3(0f, 0f, 0f);
            return;
        }
        TipUIRoot.GetChild(0).localPosition = new Vector3(0f, 5000f, 0f);
    }

    /// <summary>
    /// While window 72 is open, this closes window 74 and sends no event. Otherwise it fires the
    /// show or close event for auto path-finding.
    /// </summary>
    public void CloseOrOpenAutoFindWayUI(bool bIsAutoFindWay)
    {
        if (GetUIByUIInfo(72) != null)
        {
            CloseUI(74, true, false);
            return;
        }
        if (bIsAutoFindWay)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowAutoFindWay);
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CloseAutoFindWay);
    }

    /// <summary>
    /// Timer callback. It prunes pop entries whose objects are null or destroyed. If none remain,
    /// it marks the main UI as open with its tween finished, disables the blur on Camera.main and
    /// fires the reset events. If some remain while the main UI is still open and its tween has
    /// ended, it slides the main UI away.
    /// </summary>
    public void CheckPopUIDic(object o)
    {
        if (NewMianUIControlLogic.Instance != null && m_dicPopUI.Count > 0)
        {
            vDelList.Clear();
            foreach (KeyValuePair<string, GameObject> entry in m_dicPopUI)
            {
                if (entry.Value == null || entry.Value.Equals(null))
                {
                    vDelList.Add(entry.Key);
                }
            }
            for (int i = 0; i < vDelList.Count; i++)
            {
                m_dicPopUI.Remove(vDelList[i]);
            }
            if (m_dicPopUI.Count == 0)
            {
                NewMianUIControlLogic.Instance.m_bIsClose = true;
                NewMianUIControlLogic.Instance.m_bIsTweenEnd = true;
                ImageEffect_BlurBox blurBox = Camera.main.GetComponent<ImageEffect_BlurBox>();
                if (blurBox)
                {
                    blurBox.enabled = false;
                }
                CEventManager.Instance.FireEvent(EEventType.Event_ResetSpecialForMainUI);
                CEventManager.Instance.FireEvent(EEventType.Event_CloseZhuanJuHua);
            }
            else if (NewMianUIControlLogic.Instance != null && m_dicPopUI.Count > 0 && !NewMianUIControlLogic.Instance.m_bIsClose && NewMianUIControlLogic.Instance.m_bIsTweenEnd)
            {
                CloseMainUIByMove();
            }
        }
        // The timer was created to fire once; this also removes it through the last stored
        // timerId.
        if (timerId != -1)
        {
            TimerManager.Inst.RemoveTimer(timerId);
        }
    }

    /// <summary>
    /// Applies the same paired change UIScrollView uses to scroll: the panel moves by the offset
    /// while its clip offset moves the opposite way. For example, offsetY 100 raises the panel by
    /// 100 and lowers clipOffset.y by 100. ResetPosition runs first when requested. A null view or
    /// a view without a UIPanel does nothing.
    /// </summary>
    public static void SetScrollViewOffset(UIScrollView sc, float offsetY, bool isNeedResetPosition = true, float offsetX = 0f)
    {
        if (sc == null)
        {
            return;
        }
        if (isNeedResetPosition)
        {
            sc.ResetPosition();
        }
        UIPanel panel = sc.GetComponent<UIPanel>();
        if (panel == null)
        {
            return;
        }
        panel.clipOffset += new Vector2(-offsetX, -offsetY);
        panel.transform.localPosition += new Vector3(offsetX, offsetY, 0f);
    }

    /// <summary>
    /// Returns the tracked object for a window name in its layer dictionary, or null if the name is
    /// unknown or not open. Hidden cached windows are not found.
    /// </summary>
    public static GameObject GetUIByName(string name)
    {
        UIPathData pathData = UIPathData.GetUIPathData(name);
        if (pathData != null)
        {
            return GetUIByUIPathData(pathData);
        }
        return null;
    }

    /// <summary>
    /// Like GetUIByName but keyed by path id; many callers use a non-null result as the test for
    /// whether a window is open.
    /// </summary>
    public static GameObject GetUIByUIInfo(int nId)
    {
        UIPathData pathData = UIPathData.GetUIPathData(nId);
        if (pathData != null)
        {
            return GetUIByUIPathData(pathData);
        }
        return null;
    }

    private static GameObject GetUIByUIPathData(UIPathData pathData)
    {
        GameObject uiObj = null;
        if (m_instance == null)
        {
            LogModule.ErrorLog("game manager is not init");
            return uiObj;
        }
        Dictionary<string, GameObject> uiDict = GetUIDictByType(pathData.uiType);
        if (uiDict != null && uiDict.ContainsKey(pathData.name))
        {
            uiObj = uiDict[pathData.name];
        }
        return uiObj;
    }

    /// <summary>
    /// Tip and top types share m_dicTipUI. Types with no case return null, and so does an instance
    /// where Awake has not run.
    /// </summary>
    private static Dictionary<string, GameObject> GetUIDictByType(UIPathData.UIType eType)
    {
        Dictionary<string, GameObject> uiDict = null;
        switch (eType)
        {
            case UIPathData.UIType.TYPE_BASE:
                uiDict = m_instance.m_dicBaseUI;
                break;
            case UIPathData.UIType.TYPE_POP:
                uiDict = m_instance.m_dicPopUI;
                break;
            case UIPathData.UIType.TYPE_STORY:
                uiDict = m_instance.m_dicStoryUI;
                break;
            case UIPathData.UIType.TYPE_TIP:
                uiDict = m_instance.m_dicTipUI;
                break;
            case UIPathData.UIType.TYPE_MENUPOP:
                uiDict = m_instance.m_dicMenuPopUI;
                break;
            case UIPathData.UIType.TYPE_MESSAGE:
                uiDict = m_instance.m_dicMessageUI;
                break;
            case UIPathData.UIType.TYPE_DEATH:
                uiDict = m_instance.m_dicDeathUI;
                break;
            case UIPathData.UIType.TYPE_TOP:
                uiDict = m_instance.m_dicTipUI;
                break;
            default:
                return null;
        }
        return uiDict;
    }

    /// <summary>
    /// Clears the back stack first, then closes each pop window with bIsNormalClosed false, which
    /// skips RunCacheUI. Nothing is reopened as a result.
    /// </summary>
    public void CloseAllPopUI()
    {
        ClearAllCacheUI();
        List<string> names = new List<string>();
        foreach (KeyValuePair<string, GameObject> entry in m_dicPopUI)
        {
            names.Add(entry.Key);
        }
        for (int i = 0; i < names.Count; i++)
        {
            UIPathData pathData = UIPathData.GetUIPathData(names[i]);
            if (pathData != null)
            {
                CloseUI(pathData.id, false, false);
            }
        }
    }

    /// <summary>
    /// True when window 171 is anywhere in the back stack. ClearAllCacheUI checks the same id.
    /// </summary>
    public bool bCacheUIContainFitting()
    {
        return m_instance.m_CacheLastUIIds.Contains(171);
    }

    /// <summary>
    /// True when any open pop window has path id 171. Keys are copied before they are checked.
    /// </summary>
    public bool bPopUIContainFitting()
    {
        List<string> names = new List<string>();
        foreach (KeyValuePair<string, GameObject> entry in m_dicPopUI)
        {
            names.Add(entry.Key);
        }
        for (int i = 0; i < names.Count; i++)
        {
            if (UIPathData.GetUIPathData(names[i]).id == 171)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Closes every tip and top window except those CheckSopThreeTip exempts, each as a normal
    /// close. Does nothing while window 522 is open.
    /// </summary>
    public static void CloseAllTipUI()
    {
        if (m_instance == null || m_instance.m_dicTipUI == null)
        {
            return;
        }
        if (GetUIByUIInfo(522) != null)
        {
            return;
        }
        List<string> names = new List<string>();
        foreach (KeyValuePair<string, GameObject> entry in m_instance.m_dicTipUI)
        {
            if (!CheckSopThreeTip(entry.Key))
            {
                names.Add(entry.Key);
            }
        }
        for (int i = 0; i < names.Count; i++)
        {
            UIPathData pathData = UIPathData.GetUIPathData(names[i]);
            if (pathData != null)
            {
                CloseUI(pathData.id, true, false);
            }
        }
    }

    /// <summary>
    /// True when at least one tip or top window is open that CheckSopThreeTip does not exempt.
    /// Returns false while window 522 is open.
    /// </summary>
    public static bool CheckIsHasTipUI()
    {
        if (m_instance == null || m_instance.m_dicTipUI == null)
        {
            return false;
        }
        if (GetUIByUIInfo(522) != null)
        {
            return false;
        }
        List<string> names = new List<string>();
        foreach (KeyValuePair<string, GameObject> entry in m_instance.m_dicTipUI)
        {
            if (!CheckSopThreeTip(entry.Key))
            {
                names.Add(entry.Key);
            }
        }
        if (names.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Windows exempt from bulk tip closing: SophisticationThree while HaveSopThreeTipPanel is set,
    /// and Level2PwdUnLock always.
    /// </summary>
    public static bool CheckSopThreeTip(string tipName)
    {
        if (tipName == "SophisticationThree" && m_instance.HaveSopThreeTipPanel)
        {
            return true;
        }
        if (tipName == "Level2PwdUnLock")
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Like CloseAllTipUI but also keeps window nUIId open, and it does not check window 522.
    /// </summary>
    public static void CloseAllTipUI(int nUIId)
    {
        if (m_instance == null || m_instance.m_dicTipUI == null)
        {
            return;
        }
        List<string> names = new List<string>();
        foreach (KeyValuePair<string, GameObject> entry in m_instance.m_dicTipUI)
        {
            if (!CheckSopThreeTip(entry.Key))
            {
                names.Add(entry.Key);
            }
        }
        for (int i = 0; i < names.Count; i++)
        {
            UIPathData pathData = UIPathData.GetUIPathData(names[i]);
            if (pathData != null && pathData.id != nUIId)
            {
                CloseUI(pathData.id, true, false);
            }
        }
    }

    /// <summary>
    /// Closes every menu pop window with bIsNormalClosed false. Its null guard checks the tip
    /// dictionary.
    /// </summary>
    public static void CloseAllMenuPopUI()
    {
        if (m_instance == null || m_instance.m_dicTipUI == null)
        {
            return;
        }
        List<string> names = new List<string>();
        foreach (KeyValuePair<string, GameObject> entry in m_instance.m_dicMenuPopUI)
        {
            names.Add(entry.Key);
        }
        for (int i = 0; i < names.Count; i++)
        {
            UIPathData pathData = UIPathData.GetUIPathData(names[i]);
            if (pathData != null)
            {
                CloseUI(pathData.id, false, false);
            }
        }
    }

    /// <summary>
    /// Does nothing while the back stack holds ids, so the main UI stays hidden until RunCacheUI
    /// has nothing left to reopen. Otherwise it fires the main UI reset, anchor reset and activity
    /// red-point events.
    /// </summary>
    public static void ShowMainUI()
    {
        if (Instance().m_CacheLastUIIds.Count != 0)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ResetSpecialForMainUI);
        CEventManager.Instance.FireEvent(EEventType.Event_ResetgAnchor);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenuRedPoint);
    }

    /// <summary>
    /// Timed variant of ShowMainUI. It passes time with the reset event and does not fire the
    /// red-point update.
    /// </summary>
    public static void ShowMainUI(int time)
    {
        if (Instance().m_CacheLastUIIds.Count != 0)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ResetSpecialForMainUICanSetTime, time);
        CEventManager.Instance.FireEvent(EEventType.Event_ResetgAnchor);
    }

    public static void ShowCreateRoleUI(int time)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ResetMoveSpecialForCreateRoleUICanSetTime, time);
    }

    /// <summary>
    /// Puts main UI window 28 back at the origin if it is open.
    /// </summary>
    public static void ShowMianUIByMove()
    {
        GameObject mainUI = GetUIByUIInfo(28);
        if (mainUI != null)
        {
            mainUI.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// Fires the event that moves the main UI aside; the window object itself is not moved here.
    /// </summary>
    public static void CloseMainUI()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_MoveSpecialForMainUI);
    }

    public static void CloseMainUI(int time)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_MoveSpecialForMainUICanSetTime, time);
    }

    public static void CloseMainUI_DestinyCopyScene(int time)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_MoveSpecialForMainUICanSetTime_DestinyCopyScene, time);
    }

    public static void CloseCreateRoleUI(int time)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_MoveSpecialForCreateRoleUICanSetTime, time);
    }

    /// <summary>
    /// Fires the move event, jumps window 28 to (5000, 5000) out of view, then puts it back at the
    /// origin 0.1 seconds later through ResetMianUI.
    /// </summary>
    public static void CloseMainUIByMove()
    {
        GameObject mainUI = GetUIByUIInfo(28);
        if (mainUI != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_MoveSpecialForMainUI);
            mainUI.transform.localPosition = new Vector3(5000f, 5000f, 0f);
            StartCoroutineManager.inst.StartCoroutine(ResetMianUI(mainUI));
        }
    }

    public static void ResetMainUIBySpecial()
    {
        GameObject mainUI = GetUIByUIInfo(28);
        if (mainUI != null)
        {
            mainUI.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// Waits 0.1 seconds before restoring the position. The object must still exist when the wait
    /// ends.
    /// </summary>
    private static IEnumerator ResetMianUI(GameObject vObj)
    {
        yield return new WaitForSeconds(0.1f);
        vObj.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Moves the whole pop root out of view while leaving every window under it active.
    /// </summary>
    public static void ClosePopUIRoot()
    {
        m_instance.PopUIRoot.localPosition = new Vector3(5000f, 5000f, 0f);
    }

    /// <summary>
    /// Brings the pop root back and also zeroes every child's local position. This discards the
    /// -1000 and -2000 depth offsets DoAddUI may have set.
    /// </summary>
    public static void ShowPopUIRoot()
    {
        m_instance.PopUIRoot.localPosition = Vector3.zero;
        for (int i = 0; i < m_instance.PopUIRoot.childCount; i++)
        {
            m_instance.PopUIRoot.GetChild(i).localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// Counts transform children, which include hidden cached pop windows, because caching only
    /// deactivates them.
    /// </summary>
    public static bool IsHavePopUI()
    {
        return m_instance.PopUIRoot.childCount > 0;
    }

    /// <summary>
    /// On scene change, closes windows 130, 179, 129 and 213 if open. The abnormal-close flag makes
    /// any pop window among them clear the back stack rather than reopen one. It also fires the
    /// photo, experience-queue and yuan-shen clear events.
    /// </summary>
    public void OnChangeScene()
    {
        if (GetUIByUIInfo(130) != null)
        {
            CloseUI(130, false, false);
        }
        if (GetUIByUIInfo(179) != null)
        {
            CloseUI(179, false, false);
        }
        if (GetUIByUIInfo(129) != null)
        {
            CloseUI(129, false, false);
        }
        if (GetUIByUIInfo(213) != null)
        {
            CloseUI(213, false, false);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CloseTakePhotoUI);
        CEventManager.Instance.FireEvent(EEventType.Event_ClearExpQueue);
        CEventManager.Instance.FireEvent(EEventType.Event_ClearYuanShenExp);
    }

    /// <summary>
    /// Windows 179 and 265 are never pushed, so closing the window that replaced them does not
    /// bring them back.
    /// </summary>
    private static void SetCacheUIId(int nId)
    {
        if (nId == 179 || nId == 265)
        {
            return;
        }
        m_instance.m_CacheLastUIIds.Push(nId);
    }

    /// <summary>
    /// Pops the most recent id and reopens it. For 627, the callback fires the outer-open event
    /// instead of using delOpenUI. Id 653 opens 652. Every other id passes delOpenUI and param
    /// through. With an empty stack or an abnormal close, all caches are cleared instead.
    /// </summary>
    private static void RunCacheUI(bool bIsNormalClosed, UILoadTask.OnOpenUIDelegate delOpenUI = null, params object[] param)
    {
        if (m_instance.m_CacheLastUIIds.Count > 0 && bIsNormalClosed)
        {
            int lastUIId = m_instance.m_CacheLastUIIds.Pop();
            if (lastUIId == 627)
            {
                ShowUI(627, (bSync, vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_OpenShenWangUIByOuter);
                });
                return;
            }
            if (lastUIId == 653)
            {
                ShowUI(652);
                return;
            }
            ShowUI(lastUIId, delOpenUI, param);
            return;
        }
        ClearAllCacheUI();
    }

    /// <summary>
    /// If window 171 is still in the back stack and the fitting manager does not already need a
    /// reset, its state is reset before the stack is cleared. The tab and equip caches are cleared
    /// as well.
    /// </summary>
    public static void ClearAllCacheUI()
    {
        if (m_instance.m_CacheLastUIIds.Contains(171) && !Singleton<FittingManager>.Instance.IsNeedReset)
        {
            Singleton<FittingManager>.Instance.ResetAllState();
        }
        m_instance.m_CacheLastUIInfo.Clear();
        m_instance.m_CacheLastUIIds.Clear();
        m_instance.m_CacheLastUIEquipList.Clear();
    }

    /// <summary>
    /// Stores nCacheTab for the current pop window, overwriting any earlier value.
    /// </summary>
    public static void AddCacheUIInfo(int nCacheTab)
    {
        if (m_instance.m_CacheLastUIInfo.ContainsKey(m_instance.m_CurUIId))
        {
            m_instance.m_CacheLastUIInfo[m_instance.m_CurUIId] = nCacheTab;
            return;
        }
        m_instance.m_CacheLastUIInfo.Add(m_instance.m_CurUIId, nCacheTab);
    }

    /// <summary>
    /// Same as AddCacheUIInfo but for an explicit uiId rather than m_CurUIId.
    /// </summary>
    public static void AddCacheUIInfoToUI(int uiId, int nCacheTab)
    {
        if (m_instance.m_CacheLastUIInfo.ContainsKey(uiId))
        {
            m_instance.m_CacheLastUIInfo[uiId] = nCacheTab;
            return;
        }
        m_instance.m_CacheLastUIInfo.Add(uiId, nCacheTab);
    }

    /// <summary>
    /// Returns the remembered value for the current pop window, or -1 when none is stored.
    /// </summary>
    public static int GetCacheUIInfo()
    {
        int cacheTab;
        if (m_instance.m_CacheLastUIInfo.TryGetValue(m_instance.m_CurUIId, out cacheTab))
        {
            return cacheTab;
        }
        return -1;
    }

    /// <summary>
    /// Removes the current pop window's remembered value; OnClosePopUI calls this on every normal
    /// pop close.
    /// </summary>
    public static void RemoveCacheUIInfo()
    {
        if (m_instance.m_CacheLastUIInfo.ContainsKey(m_instance.m_CurUIId))
        {
            m_instance.m_CacheLastUIInfo.Remove(m_instance.m_CurUIId);
        }
    }

    /// <summary>
    /// Stores the item key for the current pop window, overwriting any earlier value.
    /// </summary>
    public static void AddCacheClickedEquip(long nCacheEquip)
    {
        if (m_instance.m_CacheLastUIEquipList.ContainsKey(m_instance.m_CurUIId))
        {
            m_instance.m_CacheLastUIEquipList[m_instance.m_CurUIId] = nCacheEquip;
            return;
        }
        m_instance.m_CacheLastUIEquipList.Add(m_instance.m_CurUIId, nCacheEquip);
    }

    public static void DelCacheClickedEquip(int nCacheUIId)
    {
        if (m_instance.m_CacheLastUIEquipList.ContainsKey(nCacheUIId))
        {
            m_instance.m_CacheLastUIEquipList.Remove(nCacheUIId);
        }
    }

    public static bool ContanisCacheClickedEquip()
    {
        return m_instance.m_CacheLastUIEquipList.ContainsKey(m_instance.m_CurUIId);
    }

    /// <summary>
    /// Throws KeyNotFoundException when nothing is stored for m_CurUIId, so call
    /// ContanisCacheClickedEquip first.
    /// </summary>
    public static long GetCacheClickedEquip()
    {
        return m_instance.m_CacheLastUIEquipList[m_instance.m_CurUIId];
    }

    /// <summary>
    /// Creates the template object on first use, then clones it under parent through
    /// NGUITools.AddChild.
    /// </summary>
    public static GameObject CreateEmptyNode(GameObject parent)
    {
        if (m_instance.emptyPrefab == null)
        {
            m_instance.emptyPrefab = new GameObject();
            m_instance.emptyPrefab.name = "EmptyNode";
        }
        return NGUITools.AddChild(parent, m_instance.emptyPrefab, false);
    }

    /// <summary>
    /// Returns at once if the active scene has no main camera. When the placeholder camera is
    /// missing, it creates one that renders no layers and only clears the screen, then returns
    /// without switching cameras for this call. Opening full-screen swaps to the placeholder,
    /// opening a smaller window swaps back if needed, and closing full-screen restores the scene
    /// camera.
    /// </summary>
    private static void SetSceneCameraState(bool bFull, bool bOpenUI)
    {
        GameObject sceneCamera = GameManager.gameManager.ActiveScene.MainCamera;
        if (sceneCamera == null)
        {
            return;
        }
        if (m_instance._mainCam == null)
        {
            GameObject camObj = new GameObject("Mian Camera");
            Camera camera = camObj.AddComponent<Camera>();
            camera.cullingMask = 0;
            camera.nearClipPlane = 0.3f;
            camera.farClipPlane = 0.31f;
            camera.clearFlags = CameraClearFlags.SolidColor;
            camera.allowHDR = false;
            camera.allowMSAA = false;
            camObj.transform.parent = m_instance._goUIRoot.transform;
            Object.DontDestroyOnLoad(camObj);
            m_instance._mainCam = camObj.transform;
            return;
        }
        if (bOpenUI)
        {
            if (bFull)
            {
                sceneCamera.SetActive(false);
                m_instance._mainCam.gameObject.SetActive(true);
                return;
            }
            if (m_instance._mainCam.gameObject.activeSelf)
            {
                m_instance._mainCam.gameObject.SetActive(false);
                sceneCamera.SetActive(true);
            }
        }
        else if (bFull)
        {
            sceneCamera.SetActive(true);
            m_instance._mainCam.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows or hides the no-limit window by moving it to the origin or 5000 units away. Its
    /// message tip is moved to (-5000, -5000) when hidden.
    /// </summary>
    public void ShowNoLimitUI(bool bShow)
    {
        if (NoLimitUI == null)
        {
            return;
        }
        Vector3 position = bShow ? Vector3.zero : new Vector3(5000f, 5000f, 0f);
        NoLimitUI.localPosition = position;
        NoLimitUILogic noLimitLogic = ComponentFactory.Inst.GetComponent<NoLimitUILogic>(NoLimitUI.gameObject, null);
        if (noLimitLogic != null)
        {
            noLimitLogic.m_MessageTipUI.transform.localPosition = bShow ? Vector3.zero : new Vector3(-5000f, -5000f, 0f);
        }
    }

    /// <summary>
    /// Collects the UIAtlas component from each preloaded object into the matching static list,
    /// skipping objects without one and skipping null lists. A null lstMono leaves
    /// IsPublicAtlasInitFinish false.
    /// </summary>
    public static void InitAtlas(PreloadLst lstMono)
    {
        if (null == lstMono)
        {
            return;
        }
        if (lstMono.m_lstItemIcon != null)
        {
            foreach (GameObject atlasObj in lstMono.m_lstItemIcon)
            {
                UIAtlas atlas = atlasObj.GetComponent<UIAtlas>();
                if (null != atlas)
                {
                    mItemIconAtlas.Add(atlas);
                }
            }
        }
        if (lstMono.m_lstSkillIcon != null)
        {
            foreach (GameObject atlasObj in lstMono.m_lstSkillIcon)
            {
                UIAtlas atlas = atlasObj.GetComponent<UIAtlas>();
                if (null != atlas)
                {
                    mSkillIconAtlasList.Add(atlas);
                }
            }
        }
        if (lstMono.m_lstTitleIcon != null)
        {
            foreach (GameObject atlasObj in lstMono.m_lstTitleIcon)
            {
                UIAtlas atlas = atlasObj.GetComponent<UIAtlas>();
                if (null != atlas)
                {
                    mTitleIconAtlas.Add(atlas);
                }
            }
        }
        if (lstMono.m_lstMainUI != null)
        {
            foreach (GameObject atlasObj in lstMono.m_lstMainUI)
            {
                UIAtlas atlas = atlasObj.GetComponent<UIAtlas>();
                if (null != atlas)
                {
                    mMainUIAtlasList.Add(atlas);
                }
            }
        }
        IsPublicAtlasInitFinish = true;
    }

    /// <summary>
    /// Tries the given atlas first, then the first preloaded item atlas that contains the sprite.
    /// If none has it, the sprite is left unchanged.
    /// </summary>
    public static void SetItemIcon(UISprite sp, string spriteName, UIAtlas atlas)
    {
        if (null != atlas && atlas.GetSprite(spriteName) != null)
        {
            UIChecker.SetSprite(sp, spriteName, atlas);
            return;
        }
        foreach (UIAtlas itemAtlas in mItemIconAtlas)
        {
            if (null != itemAtlas && itemAtlas.GetSprite(spriteName) != null)
            {
                UIChecker.SetSprite(sp, spriteName, itemAtlas);
                return;
            }
        }
    }

    /// <summary>
    /// Indexes the item atlas list. Negative indexes are not checked here, and indexes past the end
    /// do nothing.
    /// </summary>
    public static void SetItemIcon(UISprite sp, string spriteName, int index)
    {
        if (index >= mItemIconAtlas.Count)
        {
            return;
        }
        SetItemIcon(sp, spriteName, mItemIconAtlas[index]);
    }

    /// <summary>
    /// Same search order as SetItemIcon, over the skill atlases.
    /// </summary>
    public static void SetSkillIcon(UISprite sp, string spriteName, UIAtlas atlas)
    {
        if (null != atlas && atlas.GetSprite(spriteName) != null)
        {
            UIChecker.SetSprite(sp, spriteName, atlas);
            return;
        }
        foreach (UIAtlas skillAtlas in mSkillIconAtlasList)
        {
            if (null != skillAtlas && skillAtlas.GetSprite(spriteName) != null)
            {
                UIChecker.SetSprite(sp, spriteName, skillAtlas);
                return;
            }
        }
    }

    /// <summary>
    /// If the sprite's current atlas already has the name, only the name changes. Otherwise the
    /// atlas at index is preferred, followed by the rest of the skill list.
    /// </summary>
    public static void SetSkillIcon(UISprite sp, string spriteName, int index = 0)
    {
        if (index >= mSkillIconAtlasList.Count)
        {
            return;
        }
        if (null != sp && null != sp.atlas && sp.atlas.GetSprite(spriteName) != null)
        {
            sp.spriteName = spriteName;
            return;
        }
        SetSkillIcon(sp, spriteName, mSkillIconAtlasList[index]);
    }

    /// <summary>
    /// Same search order as SetItemIcon, over the title atlases.
    /// </summary>
    public static void SetTitleIcon(UISprite sp, string spriteName, UIAtlas atlas)
    {
        if (null != atlas && atlas.GetSprite(spriteName) != null)
        {
            UIChecker.SetSprite(sp, spriteName, atlas);
            return;
        }
        foreach (UIAtlas titleAtlas in mTitleIconAtlas)
        {
            if (null != titleAtlas && titleAtlas.GetSprite(spriteName) != null)
            {
                UIChecker.SetSprite(sp, spriteName, titleAtlas);
                return;
            }
        }
    }

    /// <summary>
    /// Index form of SetTitleIcon; indexes past the end do nothing.
    /// </summary>
    public static void SetTitleIcon(UISprite sp, string spriteName, int index)
    {
        if (index >= mTitleIconAtlas.Count)
        {
            return;
        }
        SetTitleIcon(sp, spriteName, mTitleIconAtlas[index]);
    }

    /// <summary>
    /// Indexes past the end fall back to the first title atlas. An empty list makes that lookup
    /// throw, which is caught and logged with the index and count. Negative indexes do nothing.
    /// </summary>
    public static void SetTitleAtlas(UISprite sp, int index)
    {
        if (index < 0)
        {
            return;
        }
        try
        {
            if (index < mTitleIconAtlas.Count)
            {
                SetAtlas(sp, mTitleIconAtlas[index]);
            }
            else
            {
                SetAtlas(sp, mTitleIconAtlas[0]);
            }
        }
        catch (System.Exception ex)
        {
            LogModule.ErrorLog(string.Format("index:{0},count:{1},{2}", index, mTitleIconAtlas.Count, ex));
        }
    }

    /// <summary>
    /// Same search order as SetItemIcon, over the main UI atlases.
    /// </summary>
    public static void SetMainUIIcon(UISprite sp, string spriteName, UIAtlas atlas)
    {
        if (null != atlas && atlas.GetSprite(spriteName) != null)
        {
            UIChecker.SetSprite(sp, spriteName, atlas);
            return;
        }
        foreach (UIAtlas mainAtlas in mMainUIAtlasList)
        {
            if (null != mainAtlas && mainAtlas.GetSprite(spriteName) != null)
            {
                UIChecker.SetSprite(sp, spriteName, mainAtlas);
                return;
            }
        }
    }

    /// <summary>
    /// Keeps the sprite's current atlas if it already has the name; otherwise it searches from the
    /// atlas at index. Indexes past the end do nothing.
    /// </summary>
    public static void SetMainUIIcon(UISprite sp, string spriteName, int index = 0)
    {
        if (index >= mMainUIAtlasList.Count)
        {
            return;
        }
        if (null != sp && null != sp.atlas && sp.atlas.GetSprite(spriteName) != null)
        {
            sp.spriteName = spriteName;
            return;
        }
        SetMainUIIcon(sp, spriteName, mMainUIAtlasList[index]);
    }
}
