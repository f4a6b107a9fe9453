/*
 * Tracks the player's wing: its big level, small level and experience, the equipped wing id, the
 * Tab_WingBase config row for the current level, and the collection of owned wing units. Server
 * replies handled by Pratise, Break, WingChange and UpdateWingUnit change this state and then fire
 * CEventManager events so that panels and red points refresh. The Check and IsCan methods compare
 * backpack item counts against config rows to decide whether an upgrade, a break or an unlock can
 * be afforded. InitData or Pratise must fill WinBaseData before the power and speed properties
 * return real values.
 */
using Shark;
using System;
using System.Collections.Generic;

public class WingData
{
    //模型经验值
    public int Exp;
    //大级
    public eWingBigLevel WingBigLevel;
    //小级
    public eWingSmallLevel WingSmallLevel;
    /// <summary>
    /// The setter also passes the id to FittingManager for the wing slot. Assigning WingId through
    /// this property, as InitData and WingChange do, keeps the fitting in step; writing m_WingId
    /// directly would skip that.
    /// </summary>
    public int WingId
    {
        get
        {
            return this.m_WingId;
        }
        set
        {
            this.m_WingId = value;
            Singleton<FittingManager>.Instance.SetEquipId(EFittingType.Wing, this.m_WingId);
        }
    }
    public int SelectedWingId { get; set; }

    //阶级配置
    public Tab_WingBase WinBaseData;

    /// <summary>
    /// WingPowerMax and the three properties after it return -1 while WinBaseData is null, which
    /// happens before initialisation, after CleanUp, or when no config row exists for the current
    /// level.
    /// </summary>
    public int WingPowerMax
    {
        get
        {
            if (WinBaseData != null)
                return WinBaseData.WingPowerMax;
            return -1;
        }
    }

    public int WingPowerRecover
    {
        get
        {
            if (WinBaseData != null)
                return WinBaseData.WingPowerRecover;
            return -1;
        }
    }

    public float WingFlySpeed
    {
        get
        {
            if (WinBaseData != null)
                return WinBaseData.FlySpeed;
            return -1;
        }
    }

    public float WingQuickenFlySpeed
    {
        get
        {
            if (WinBaseData != null)
                return WinBaseData.QuickenFlySpeed;
            return -1;
        }
    }

    /// <summary>
    /// Resets the levels to INVALID and empties the unit collections. WingId and the cached
    /// m_MaxLevel keep their current values.
    /// </summary>
    public void CleanUp()
    {
        Exp = 0;
        WingBigLevel = eWingBigLevel.INVALID;
        WingSmallLevel = eWingSmallLevel.INVALID;
        WinBaseData = null;
        SelectedWingId = -1;

        if (m_WingDict != null)
        {
            m_WingDict.Clear();
        }

        if (m_WingList != null)
        {
            m_WingList.Clear();
        }
    }

    /// <summary>
    /// Scans the table linearly and returns the first row whose StateLevel and FloorLevel match the
    /// two enum values. Returns null when no row matches.
    /// </summary>
    public static Tab_WingBase GetWingDataByLevel(eWingBigLevel bigLevel, eWingSmallLevel smallLevel)
    {
        List<Tab_WingBase> tlist = DataInstance<Tab_WingBase>.Instance.ListData;
        for (int i = 0; i < tlist.Count; i++)
        {
            Tab_WingBase stWingBase = tlist[i];
            if ((stWingBase.StateLevel == (int)bigLevel) && (stWingBase.FloorLevel == (int)smallLevel))
            {
                return stWingBase;
            }
        }
        return null;
    }

    public void InitData(eWingBigLevel bigLevel, eWingSmallLevel smallLevel, int exp, int wingId)
    {
        WingBigLevel = bigLevel;
        WingSmallLevel = smallLevel;
        Exp = exp;
        WingId = wingId;
        WinBaseData = GetWingDataByLevel(bigLevel, smallLevel);
    }

    /// <summary>
    /// The previous levels are saved before they are overwritten so the method can detect a level
    /// change. The progress and unlock-check events fire on every call, with addExp passed along.
    /// </summary>
    public void Pratise(int nType, eWingBigLevel bigLevel, eWingSmallLevel smallLevel, int exp, int addExp)
    {
        eWingBigLevel curBigLevel = WingBigLevel;
        eWingSmallLevel curSmallLevel = WingSmallLevel;

        WingBigLevel = bigLevel;
        WingSmallLevel = smallLevel;
        Exp = exp;

        // The level-up tip is suppressed during the initial player data sync, so logging in does
        // not show it.
        if (nType != SyncCode.InitPlayerData)
        {
            if (curBigLevel != WingBigLevel || curSmallLevel != WingSmallLevel)
            {
                MessageTipManager.ShowTips(TipDefine.WingUpSmallLevel);
            }
        }

        // A null WinBaseData also forces the lookup, which covers the first call after CleanUp
        // even when the levels have not changed.
        if (WinBaseData == null || curBigLevel != WingBigLevel || curSmallLevel != WingSmallLevel)
        {
            WinBaseData = GetWingDataByLevel(WingBigLevel, WingSmallLevel);
            if (null != Singleton<ObjManager>.GetInstance().MainPlayer)
            {
                Singleton<ObjManager>.GetInstance().MainPlayer.BaseAttr.WingId = WingId;
            }
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnWingBtn, CheckWingBreakBtnHint());

            GameManager.gameManager.UpAndRedPointManager.CheckWingLevelUp();
        }

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingPromoteProgress, WingBigLevel, WingSmallLevel, addExp);

        CEventManager.Instance.FireEvent(EEventType.Event_CheckUnLockWing);
    }

    public bool IsCanBreak()
    {
        if (WinBaseData == null)
            return false;
        // Breaking becomes possible once the small level reaches 5, which is the top small level
        // per big level that GetMaxLevel assumes.
        return (int)WingSmallLevel >= 5;
    }

    public void Break(GC_WingPractise_Ret vMsg)
    {
        // A result of 0 means success. On success the levels and experience are taken from the
        // message and the config row is looked up again.
        if (vMsg.result == 0) //成功
        {
            WingBigLevel = (eWingBigLevel)vMsg.wingBigLevel;
            WingSmallLevel = (eWingSmallLevel)vMsg.wingSmallLevel;
            Exp = vMsg.exp;
            WinBaseData = GetWingDataByLevel(WingBigLevel, WingSmallLevel);

            GameManager.gameManager.SoundManager.PlaySoundEffect(EUISoundCfgType.Upgrade);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingPromoteLevel, WingBigLevel, WingSmallLevel, false);
            CEventManager.Instance.FireEvent(EEventType.Event_WingPanelPlayBreakEffect);
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnWingBtn, CheckWingBreakBtnHint());
            GameManager.gameManager.UpAndRedPointManager.CheckWingLevelUp();
        }
        else //失败
        {
            // A failure code picks a tip id at an offset from the base tip. Example: a result of 3
            // shows WingBreakAchieve_Sucess + 2.
            MessageTipManager.ShowTips(TipDefine.WingBreakAchieve_Sucess + (ushort)(vMsg.result - 1));
        }
    }

    public void WingChange(GC_WingChange_Ret vMsg)
    {
        if (vMsg.result == 0) //成功
        {
            // Type 0 switches the equipped wing. Any other type is treated as an activation, which
            // leaves WingId unchanged and only refreshes the panels and the red points.
            if (vMsg.type == 0)
            {
                WingId = vMsg.wingId;
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingChange, vMsg.wingId);

                Tab_WingTransmog config = DataInstance<Tab_WingTransmog>.Instance.GetDataById(vMsg.wingId);
                if (null != config)
                {
                    MessageTipManager.ShowTips(TipDefine.WingTransf_Achieve, config.Name);
                }

                if (null != Singleton<ObjManager>.GetInstance().MainPlayer)
                {
                    Singleton<ObjManager>.GetInstance().MainPlayer.BaseAttr.WingId = WingId;
                }
            }
            else
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingChange, WingId);
                CEventManager.Instance.FireEvent(EEventType.Event_ShowActivateWingPanel, vMsg.wingId);
                CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnFantacyWingTabBtn, CheckUnLockWingBtnHint());

            }
        }
        else //失败
        {
            // Failure codes map to tips the same way as in Break. A result of 1 maps to
            // WingChangeStage_1 itself.
            MessageTipManager.ShowTips(TipDefine.WingChangeStage_1 + (ushort)(vMsg.result - 1));
        }
    }

    /// <summary>
    /// 当前等级已经到最大级并且小等级也是最大
    /// </summary>
    /// <returns></returns>
    public bool IsAllFullLevel()
    {
        return (int)WingBigLevel >= GetMaxLevel() && (int)WingSmallLevel >= 5;
    }

    /// <summary>
    /// Called when backpack items change. The wing button red point is shown when either a level-up
    /// or break is affordable, or a wing can be unlocked.
    /// </summary>
    public void OnItemChange()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingPromoteItemCost, true);
        bool hit = CheckUnLockWingBtnHint();
        CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnWingBtn, CheckWingBreakBtnHint() || hit);
        if (GameManager.gameManager.UpAndRedPointManager != null)
        {
            GameManager.gameManager.UpAndRedPointManager.CheckWingLevelUp();
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnFantacyWingTabBtn, hit);
    }


    /// <summary>
    /// AddWingUnit ignores ids that are already stored, so removing the old entry first is what
    /// lets the new unit replace it.
    /// </summary>
    public void UpdateWingUnit(SMDWingUnit vWingUnit)
    {
        int nId = vWingUnit.Id;
        if (m_WingDict.ContainsKey(nId))
        {
            RemoveWingUnit(nId);

        }
        AddWingUnit(vWingUnit);

        Tab_WingTransmog tabWing = DataInstance<Tab_WingTransmog>.Instance.GetDataById(nId);
        if (tabWing != null)
        {
            if (tabWing.UnlockType == 1)
            {
                // If the wing panel is closed, the activation tips UI is opened and its callback
                // raises the new-model popup. If the panel is open, the events refresh it
                // directly.
                if (UIManager.GetUIByUIInfo(EUIID.UI_Wing) == null)
                {
                    UIManager.ShowUI(EUIID.UI_WingActivateTips, (b,param) =>
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_ShowGetNewModelUI, nId, Games.GlobeDefine.GetNewModelType.NewModel_Wing);
                    });
                }
                else
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingChange, nId);
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowActivateWingPanel, nId);
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnFantacyWingTabBtn, CheckUnLockWingBtnHint());
                }
            }
        }
    }

    /// <summary>
    /// An id that is not stored is ignored.
    /// </summary>
    public void DelWingUnit(int nId)
    {
        if (m_WingDict.ContainsKey(nId))
        {
            RemoveWingUnit(nId);
        }
    }

    /// <summary>
    /// The list and the dictionary always receive the same unit together. The list keeps arrival
    /// order and the dictionary serves lookups by id.
    /// </summary>
    private void AddWingUnit(SMDWingUnit vUnit)
    {
        if (!m_WingDict.ContainsKey(vUnit.Id))
        {
            m_WingList.Add(vUnit);
            m_WingDict.Add(vUnit.Id, vUnit);
        }
    }

    public void InitWingUnits(List<SMDWingUnit> vList)
    {
        // A null or empty list returns early without clearing, so the units already held are kept.
        if (vList == null || vList.Count <= 0)
        {
            return;
        }
        m_WingList.Clear();
        m_WingDict.Clear();

        for (int i = 0; i < vList.Count; i++)
        {
            SMDWingUnit vWingUnit = vList[i];
            AddWingUnit(vWingUnit);
        }
    }

    public SMDWingUnit GetWingUnit(int nId)
    {
        SMDWingUnit ret = null;
        if (m_WingDict.TryGetValue(nId,out ret))
        {
            return ret;
        }
        return null;
    }

    /// <summary>
    /// The caller must make sure the id exists, because the dictionary indexer throws
    /// KeyNotFoundException for a missing key. Both callers check ContainsKey first.
    /// </summary>
    private void RemoveWingUnit(int nId)
    {
        SMDWingUnit item = m_WingDict[nId];
        m_WingList.Remove(item);
        m_WingDict.Remove(nId);
    }

    /// <summary>
    /// Once the wing is at full level, no hint is shown. At the break point the hint requires both
    /// the player level limit of the config row and the break items. Below the break point it
    /// requires only the level-up items of the current row.
    /// </summary>
    public bool CheckWingBreakBtnHint()
    {
        if (IsAllFullLevel())
            return false; 

        if (IsCanBreak())
        {
            // 是否满足等级条件
            Tab_WingBase breakData = GetWingDataByLevel(WingBigLevel, WingSmallLevel);
            if (breakData == null)
            {
                return false;
            }
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level < breakData.LevelLimit)
            {
                return false;
            }

            return IsCanWingBreakByItem(breakData);
        }
        else
        {
            if (WinBaseData == null)
                return false;
            // 是否满足道具条件
            return IsCanWingLevelUpByItem(WinBaseData);
        }
    }

    /// <summary>
    /// Returns true as soon as any wing with UnlockType 1 that the player does not own yet has
    /// enough unlock items in the backpack.
    /// </summary>
    public bool CheckUnLockWingBtnHint()
    {
        List<Tab_WingTransmog> tabList = DataInstance<Tab_WingTransmog>.Instance.ListData;
        for (int i=0;i<tabList.Count;i++)
        {
            Tab_WingTransmog tabWing = tabList[i];
            if (tabWing.UnlockType == 1)
            {
                if (GetWingUnit(tabWing.ID)==null)
                {
                    if (IsCanFantasyWingUnLock(tabWing))
                    {
                        return true;
                    }
                }
                
            }
        }
        return false;
    }

    /// <summary>
    /// 最大等级
    /// </summary>
    /// <returns></returns>
    public int GetMaxLevel()
    {
        // The result is cached after the first call, using -1 as the not-computed marker, so table
        // changes after that call are not seen. The count starts at 1 and has 1 subtracted again,
        // so it equals the number of rows with StateLevel above 0, divided by 5 small levels.
        // Example: 20 such rows give (21 - 1) / 5 = 4.
        if (m_MaxLevel < 0)
        {
            int count = 1;
            List<Tab_WingBase> tlist = DataInstance<Tab_WingBase>.Instance.ListData;
            for (int i = 0; i < tlist.Count; i++)
            {
                if (tlist[i].StateLevel > 0)
                    count++;
            }
            m_MaxLevel = (count - 1) / 5;
        }
        return m_MaxLevel;
    }

    /// <summary>
    /// 升级材料够不够 背包
    /// </summary>
    /// <param name="vConfig"></param>
    /// <returns></returns>
    public bool IsCanWingLevelUpByItem(Tab_WingBase vConfig)
    {
        if (vConfig == null)
        {
            return false;
        }
        // PayItemIDList and PayItemList are parallel lists, so PayItemList must be at least as
        // long as PayItemIDList. Entries with a negative id or a count of 0 or less are skipped,
        // and an empty list returns true.
        for (int i = 0; i < vConfig.PayItemIDList.Count; i++)
        {
            int nItemId = vConfig.PayItemIDList[i];
            int nNum = vConfig.PayItemList[i];
            if (nItemId >= 0 && nNum > 0)
            {
                if (GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(nItemId) < nNum)
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// 阶级突破材料够不够 
    /// </summary>
    /// <param name="vConfig"></param>
    /// <returns></returns>
    public bool IsCanWingBreakByItem(Tab_WingBase vConfig)
    {
        if (vConfig == null)
        {
            return false;
        }
        // Same parallel-list rule as the level-up check, applied to BreakItemIDList and
        // BreakItemList.
        for (int i = 0; i < vConfig.BreakItemIDList.Count; i++)
        {
            int nItemId = vConfig.BreakItemIDList[i];
            int nNum = vConfig.BreakItemList[i];
            if (nItemId >= 0 && nNum > 0)
            {
                if (GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(nItemId) < nNum)
                {
                    return false;
                }
            }
        }

        return true;
    }

    public bool IsCanFantasyWingUnLock(Tab_WingTransmog vConfig)
    {
        if (vConfig == null)
        {
            return false;
        }
        // Same parallel-list rule, applied to UnLockItemIdList and UnLockItemNumList.
        for (int i = 0; i < vConfig.UnLockItemIdList.Count; i++)
        {
            int nItemId = vConfig.UnLockItemIdList[i];
            int nNum = vConfig.UnLockItemNumList[i];
            if (nItemId >= 0 && nNum > 0)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId) < nNum)
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Changes the star level on the stored unit object itself. The list and the dictionary hold
    /// that same object, so both see the change. An unknown id is ignored.
    /// </summary>
    public void SetWingStarLevelList(int nId, int nStarLevel)
    {
        SMDWingUnit wingUnit = GetWingUnit(nId);
        if (wingUnit==null)
        {
            return;
        }
        wingUnit.StarLevel = nStarLevel;
    }

    /// <summary>
    /// Both collections hold the same units and must be changed together through AddWingUnit and
    /// RemoveWingUnit.
    /// </summary>
    private List<SMDWingUnit> m_WingList = new List<SMDWingUnit>();
    private Dictionary<int, SMDWingUnit> m_WingDict = new Dictionary<int, SMDWingUnit>();
    /// <summary>
    /// Stays -1 until GetMaxLevel fills it in.
    /// </summary>
    private int m_MaxLevel = -1;
    private int m_WingId;
}
