using System.Collections.Generic;
using Games.LogicObj;
using Shark;
using UnityEngine;

/// <summary>The main player's data pools, filled by the handlers from the server's messages.</summary>
public class PlayerData
{
    /// <summary>The player's money by money type.</summary>
    public class MONEY
    {
        private readonly Dictionary<int, long> m_Money = new Dictionary<int, long>();

        public long GetMoneyByType(int nType)
        {
            long value;
            return m_Money.TryGetValue(nType, out value) ? value : 0;
        }

        public long GetMoneyByType(MONEYTYPE eType)
        {
            return GetMoneyByType((int)eType);
        }

        public long GetMoneyByType(Money_Type eType)
        {
            switch (eType)
            {
                case Money_Type.E_Money_YuanBao:
                    return GetMoneyByType(MONEYTYPE.MONEYTYPE_YUANBAO);
            }
            return 0;
        }

        public bool CanDelMoney(MONEYTYPE eType, long nCount)
        {
            return nCount >= 0 && GetMoneyByType(eType) >= nCount;
        }

        public void SetMoney(int nType, long nValue)
        {
            m_Money[nType] = nValue;
        }

        public long GetMoney_YuanBao()
        {
            return GetMoneyByType(MONEYTYPE.MONEYTYPE_YUANBAO);
        }

        public long GetMoney_BindYuanBao()
        {
            return GetMoneyByType(MONEYTYPE.MONEYTYPE_BindYuanBao);
        }

        /// <summary>The vitality cap the server sends as its own money type.</summary>
        public int GetMoney_MaxVitality()
        {
            return (int)GetMoneyByType(MONEYTYPE.MONEYTYPE_MaxVitality);
        }
    }

    /// <summary>The item control whose tip is open; cleared when another tip opens.</summary>
    public UIItemCtrl ItemCtrl;
    public KaiFuActivityData KaiFuActivityData = new KaiFuActivityData();
    /// <summary>The tab the server-opening ranking window shows; -1 when it is closed.</summary>
    public int CurKaiFuPaiHangIndex = -1;
    /// <summary>When the recharge gift was last claimed, on the server clock (milliseconds).</summary>
    public long RechargeGiftTime;
    private readonly List<SMDKaiFuPaiHangRankData> m_KaiFuPaiHangRank = new List<SMDKaiFuPaiHangRankData>();
    private readonly Dictionary<int, SMDZheKouShangDianUnit> m_ZheKouShangDian = new Dictionary<int, SMDZheKouShangDianUnit>();
    public ShenYuKuaFuData ShenYuKuaFuData = new ShenYuKuaFuData();
    public ShenYuData ShenYuData = new ShenYuData();
    public MaiDianStarSoulData MaiDianStarSoulPanelData = new MaiDianStarSoulData();

    /// <summary>The server-opening rankings, one per Tab_KaiFuPaiHang tab (tab id - 1).</summary>
    public List<SMDKaiFuPaiHangRankData> GetKaiFuPaiHangRank()
    {
        return m_KaiFuPaiHangRank;
    }

    public void InitKaiFuPaiHangRank(List<SMDKaiFuPaiHangRankData> vList)
    {
        m_KaiFuPaiHangRank.Clear();
        if (vList != null)
        {
            m_KaiFuPaiHangRank.AddRange(vList);
        }
    }

    /// <summary>Puts the ranking of the tab asked with this rank id in its place; returns the tab id, -1 if none.</summary>
    public int UpdateKaiFuPaiHangRank(int nRankId, SMDKaiFuPaiHangRankData vRank)
    {
        int nTabId = -1;
        foreach (Tab_KaiFuPaiHang tab in DataInstance<Tab_KaiFuPaiHang>.Instance.ListData)
        {
            if (tab.RankId == nRankId)
            {
                nTabId = tab.Id;
                break;
            }
        }
        if (nTabId <= 0 || vRank == null)
        {
            return -1;
        }
        while (m_KaiFuPaiHangRank.Count < nTabId)
        {
            m_KaiFuPaiHangRank.Add(new SMDKaiFuPaiHangRankData());
        }
        m_KaiFuPaiHangRank[nTabId - 1] = vRank;
        return nTabId;
    }

    public SMDZheKouShangDianUnit GetZheKouShangDianUnit(int nId)
    {
        SMDZheKouShangDianUnit unit;
        return m_ZheKouShangDian.TryGetValue(nId, out unit) ? unit : null;
    }

    private const int FunctionOpenBytes = 64;
    private const float PathPointReachDistance = 1f;

    public RoleAttrData m_AttrData = new RoleAttrData();
    private readonly BaseAttr m_MainPlayerBaseAttr = new BaseAttr();
    private readonly MONEY m_Money = new MONEY();
    private readonly Games.ItemData.AvatarData m_AvatarData = new Games.ItemData.AvatarData();
    private readonly InheritData m_InheritData = new InheritData();
    private readonly List<Vector3> m_MiniMapAutoPath = new List<Vector3>();

    /// <summary>Bit flags of the opened functions as the server sends them.</summary>
    public byte[] FunctionOpen = new byte[FunctionOpenBytes];
    public int CurSceneClassId = -1;
    public long CreateTime;
    public long LevelUpTime;
    public int VipLvl;
    /// <summary>When the VIP time ends (server milliseconds; 0 without VIP time).</summary>
    public long VipEndTime;
    public string GuildName = "";
    public bool IsChatRoomShot;
    /// <summary>The world level of the server.</summary>
    public int ServerLevel;
    /// <summary>True while a tip-layer window shows the combat power change.</summary>
    public bool IsShowCombatInTipLayer;
    /// <summary>The bag; its size comes from the server.</summary>
    public Games.Item.BackPackData m_oBackPack = new Games.Item.BackPackData(0);
    private readonly LingBaoData m_LingBaoData = new LingBaoData();
    private readonly SoulPowerData m_SoulPowerData = new SoulPowerData();

    public Games.Item.BackPackData BackPack
    {
        get { return m_oBackPack; }
    }

    /// <summary>The main player's equipped items.</summary>
    public Games.Item.CItemContainer EquipPack = new Games.Item.CItemContainer(0);
    /// <summary>The shop's refresh rule as the last goods list told it (-1: the shop does not refresh).</summary>
    public int ShopRefreshType = -1;
    public int ShopRefreshTime;
    public bool ShopCanRefreshByHand;
    public int ShopRefreshByHandMoneyType = -1;
    public int ShopRefreshByHandMoneyNum;
    /// <summary>The self-select gifts, their end time (ticks) and the reward slot being chosen (-1: none).</summary>
    public List<ZiXuanLiBao> ZiXuanLiBaoData = new List<ZiXuanLiBao>();
    public long ZiXuanLiBaoEndTime;
    public int CurSpSelectGiftIndex = -1;
    public SMDVipHaoliData VipHaoliData = new SMDVipHaoliData();
    public VIPInvestData VIPInvestData = new VIPInvestData();
    /// <summary>The growth and battle fund states, one per row of Tab_GrowUpBag (0 locked, 1 claimable, 2 claimed).</summary>
    public List<int> ChengZhangLiBaoStateList = new List<int>();
    public List<int> ZhanDouLiBaoStateList = new List<int>();
    public int ChengZhangLiBaoExtraRewardState;
    public ShenWangZhanLingData ShenWangZhanLingData = new ShenWangZhanLingData();
    public MiniMapData MiniMapData = new MiniMapData();
    /// <summary>The mount and ShengLing data.</summary>
    public Games.Pet.PetData PetData = new Games.Pet.PetData();
    public PetSoulStoneData PetSoulStoneData = new PetSoulStoneData();
    public PetSoulStoneData m_PetSoulStoneData
    {
        get { return PetSoulStoneData; }
    }
    /// <summary>The wing: its levels, the shown wing and the appearance wings owned.</summary>
    public WingData WingData = new WingData();
    /// <summary>The player's guild (-1: none).</summary>
    public long GuildId = -1;
    /// <summary>Where (UI root space) the last player link was clicked, for the player card that answers it.</summary>
    public Vector3 ChatUrlPosition;
    /// <summary>The achievements' progress and status.</summary>
    public HonorData HonorData = new HonorData();
    /// <summary>Seconds the combat power change waits before it shows, set by an upgrade just asked.</summary>
    public float CombatPowerDelayTime;
    /// <summary>The face-kneading state of the role selection.</summary>
    public KneadFaceData KneadFaceData = new KneadFaceData();
    /// <summary>The notices queued on the HUD's new-equipment corner.</summary>
    public AutoEquipData AutoEquip = new AutoEquipData();
    /// <summary>The phone binding: whether checked with the SDK this session, whether bound, and the area codes it offers.</summary>
    public bool CheckPhoneBind;
    public bool IsPhoneBinded;
    public AreaCodeInfo AreaCodeList;
    /// <summary>The copy scene the player is in (-1 outside).</summary>
    public int CopySceneId = -1;
    /// <summary>The offline AFK minutes left.</summary>
    public int OCMinutes;
    /// <summary>The ChiJi (last-man-standing) match state.</summary>
    public int ChiJiNextQuanId = -1;
    public int ChiJiNowQuanId = -1;
    public List<long> ChiJiPlayerList = new List<long>();
    public long ChiJiQuanTime = -1;
    public int ChiJiStageId = -1;
    public long ChiJiStageTime;
    public bool IsChiJiZhongDu;
    public bool IsCanFly;
    /// <summary>The war pets, their skills and equipment; the equipment the strengthen window opens on (-1: the first).</summary>
    public WarPetData WarPetData = new WarPetData();
    public long WarPetEquipCurSelectEquipGuid = -1;
    /// <summary>The skills the main player owns.</summary>
    public Games.SkillModle.OwnSkillData[] OwnSkillInfo = new Games.SkillModle.OwnSkillData[0];
    /// <summary>The JieYuan items and slot levels; the old-god (GuShen) rules; the LingGang XuLing levels; the life skills.</summary>
    public JieYuanData JieYuanData = new JieYuanData();
    public GCGame.GuShenData GuShenData = new GCGame.GuShenData();
    public LingGangData LingGangData = new LingGangData();
    public LifeSkillData LifeSkillData = new LifeSkillData();

    public Games.Item.CItemContainer m_oEquipPack
    {
        get { return EquipPack; }
    }
    /// <summary>The job after its changes (the last digit counts the changes).</summary>
    public int ChangeJobId;

    public LingBaoData LingBaoData
    {
        get { return m_LingBaoData; }
    }

    public SoulPowerData SoulPowerData
    {
        get { return m_SoulPowerData; }
    }

    public RoleAttrData AttrData
    {
        get { return m_AttrData; }
    }

    public BaseAttr MainPlayerBaseAttr
    {
        get { return m_MainPlayerBaseAttr; }
    }

    public MONEY Money
    {
        get { return m_Money; }
    }

    public Games.ItemData.AvatarData AvatarData
    {
        get { return m_AvatarData; }
    }

    public InheritData InheritData
    {
        get { return m_InheritData; }
    }

    /// <summary>The points left of the auto path drawn on the mini map.</summary>
    public List<Vector3> MiniMapAutoPath
    {
        get { return m_MiniMapAutoPath; }
    }

    /// <summary>Drops the path points the main player has reached and tells the mini map.</summary>
    public void UpdateMiniMapAutoPathing()
    {
        if (m_MiniMapAutoPath.Count == 0)
        {
            return;
        }
        Obj_MainPlayer vMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vMainPlayer == null || vMainPlayer.gameObject == null)
        {
            return;
        }
        Vector3 vPos = vMainPlayer.gameObject.transform.position;
        int nReached = 0;
        while (nReached < m_MiniMapAutoPath.Count)
        {
            Vector3 vPoint = m_MiniMapAutoPath[nReached];
            float dx = vPoint.x - vPos.x;
            float dz = vPoint.z - vPos.z;
            if (dx * dx + dz * dz > PathPointReachDistance * PathPointReachDistance)
            {
                break;
            }
            nReached++;
        }
        if (nReached > 0)
        {
            m_MiniMapAutoPath.RemoveRange(0, nReached);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMiniMap);
        }
    }

    /// <summary>Clears what belongs to the current state of the main player when it changes (scene, death).</summary>
    public void CleanUp()
    {
        m_MiniMapAutoPath.Clear();
        IsChatRoomShot = false;
    }
}
