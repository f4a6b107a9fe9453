/*
 * Wraps the server-sent SMDLingBaoData holding the player's LingBao units and answers questions
 * about them against the static tables: lookup by Id, unlock eligibility, combat power and the
 * red-point flags the UI shows. The constructor starts with a fresh SMDLingBaoData,
 * FillLingBaoData swaps in the received one, and UnLockLingBaoUnit and UpdateLingBaoUnit then edit
 * its list in place. Most checks begin with GetLingBaoUnitById, then fetch rows through
 * DataInstance, keying Tab_LingBaoLevelUp by Id * 1000 + level and Tab_LingBaoType by Id / 10.
 * Cost checks read the backpack and money in GameManager's PlayerDataPool.
 */
using Shark;
using System.Collections.Generic;
using Games.Item;
using UnityEngine;

public class LingBaoData
{
    private Shark.SMDLingBaoData m_LingBaoData;

    /// <summary>
    /// Null whenever the held data object is null, such as after FillLingBaoData(null); the
    /// list-walking methods below check for that first.
    /// </summary>
    public List<Shark.SMDLingBaoUnit> LingBaoList
    {
        get
        {
            if (m_LingBaoData != null)
            {
                return m_LingBaoData.LingBaoList;
            }
            return null;
        }
    }

    /// <summary>
    /// The four point getters read m_LingBaoData with no null check, so a non-null data object must
    /// be held.
    /// </summary>
    public int LingBaoPointPurple
    {
        get { return m_LingBaoData.LingBaoPointPurple; }
    }
    public int LingBaoPointOragne
    {
        get { return m_LingBaoData.LingBaoPointOrange; }
    }
    public int LingBaoPointRed
    {
        get { return m_LingBaoData.LingBaoPointRed; }
    }
    public int LingBaoPointGold
    {
        get { return m_LingBaoData.LingBaoPointGold; }
    }

    public int ItemSelectId = -1;
    public bool AutoSelectLevelUp;

    public bool AutoSelectQiLing;

    public LingBaoData()
    {
        m_LingBaoData = new SMDLingBaoData();
    }

    /// <summary>
    /// Stores the given reference without copying, so later UnLockLingBaoUnit and UpdateLingBaoUnit
    /// calls modify the caller's object as well.
    /// </summary>
    public void FillLingBaoData(SMDLingBaoData data)
    {
        m_LingBaoData = data;
    }

    /// <summary>
    /// As a sort comparison this puts higher quality first: qualities 5 and 3 give -1, 3 and 5 give
    /// 1; it never returns 0, so equal qualities also give 1.
    /// </summary>
    public int CompareTo(CItem unit1, CItem unit2)
    {
        if (unit1.GetQuality() <= unit2.GetQuality())
        {
            return 1;
        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// Appends a newly unlocked unit to the held list; nothing happens when there is no list or
    /// Contains already finds the unit.
    /// </summary>
    public void UnLockLingBaoUnit(SMDLingBaoUnit nUnit)
    {
        if (LingBaoList == null)
        {
            return;
        }
        if (LingBaoList.Contains(nUnit))
        {
            return;
        }
        LingBaoList.Add(nUnit);
    }

    public void UpdateLingBaoUnit(SMDLingBaoUnit nUnit)
    {
        if (LingBaoList == null || LingBaoList.Count == 0)
        {
            return;
        }
        // Replaces every entry whose Id matches with the new unit; the scan stops at the first
        // null entry, so entries after it are left unchanged.
        for (int i = 0; i < LingBaoList.Count; i++)
        {
            SMDLingBaoUnit nTempUnit = LingBaoList[i];
            if (nTempUnit == null)
            {
                return;
            }
            if (nTempUnit.Id == nUnit.Id)
            {
                LingBaoList[i] = nUnit;
            }
        }
    }

    /// <summary>
    /// Linear scan returning the first unit with a matching Id; a null entry ends the scan with
    /// null, and a null or empty list also gives null.
    /// </summary>
    public SMDLingBaoUnit GetLingBaoUnitById(int nId)
    {
        if (LingBaoList == null || LingBaoList.Count == 0)
        {
            return null;
        }
        for (int i = 0; i < LingBaoList.Count; i++)
        {
            SMDLingBaoUnit nUnit = LingBaoList[i];
            if (nUnit == null)
            {
                return null;
            }
            if (nUnit.Id == nId)
            {
                return nUnit;
            }
        }
        return null;
    }

    public bool CanUnLockLingBao(int nId, bool bIsShowTip)
    {
        // A negative Id, or one with no Tab_LingBaoBase row, is never unlockable.
        if (nId < 0)
        {
            return false;
        }
        Tab_LingBaoBase tabLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (tabLingBaoBase == null)
        {
            return false;
        }

        int nType = tabLingBaoBase.UnlockType;
        // UnlockType 0 always returns false; 1 requires another owned unit at a level, 2 requires
        // items, and any other value falls through to true.
        if (nType == 0)
        {
            return false;
        }
        if (nType == 1)
        {
            // UnlockParam is the prerequisite unit's Id and UnlockParamSec its minimum level; e.g.
            // 101 and 5 require unit 101 owned at level 5 or above.
            int nLingBaoId = tabLingBaoBase.UnlockParam;
            int nLvl = tabLingBaoBase.UnlockParamSec;

            //灵宝逐级解锁->需求灵宝不足
            SMDLingBaoUnit nLingBaoUnit = GetLingBaoUnitById(nLingBaoId);
            // A missing prerequisite unit fails without a tip; tip 11427 is shown only when the
            // unit exists but its level is too low.
            if (nLingBaoUnit == null)
            {
                return false;
            }

            if (nLingBaoUnit.Level < nLvl)
            {
                if (bIsShowTip)
                    MessageTipManager.ShowTips(11427);
                return false;
            }
        }
        else if (nType == 2)
        {
            // For type 2 the same UnlockParam pair is read as item id and count by
            // IsEnoughUnLockCostItem.
            if (!IsEnoughUnLockCostItem(tabLingBaoBase))
            {
                //道具不足，无法解锁外部灵宝
                if (bIsShowTip)
                    MessageTipManager.ShowTips(11647);

                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Passing true means a unit with no rolled attributes adds nothing from the QiLing part, and
    /// an unowned unit never does.
    /// </summary>
    public long GetLingBaoCombatPower(int nId)
    {
        return GetBaseCombatPower(nId) + GetQiLingCombatPower(nId, true);
    }

    /// <summary>
    /// For each attribute on the Tab_LingBaoLevelUp row: value * (1 + bonus / 10000) * the
    /// Tab_AttrPowerBase Ratio, truncated to long and summed. Example: bonus 5000, value 100, Ratio
    /// 2 give 100 * 1.5 * 2 = 300.
    /// </summary>
    public long GetBaseCombatPower(int nId)
    {
        SMDLingBaoUnit nSmdUnit = GetLingBaoUnitById(nId);
        Tab_LingBaoLevelUp nTabLingBao;
        //已经激活灵宝
        int nExtraCombatMulltiple = 0; //额外战斗力加成
        if (nSmdUnit == null)
        {
            // 未激活，取初始属性配置
            nTabLingBao = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(nId * 1000 + 1);
            if (nTabLingBao == null)
            {
                return 0;
            }
        }
        else
        {
            Tab_LingBaoBase nTabLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nSmdUnit.Id);
            if (nTabLingBaoBase == null)
            {
                return 0;
            }

            // An owned unit reads the row for its current level, e.g. Id 12 at level 5 reads
            // 12005.
            nTabLingBao = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(nSmdUnit.Id * 1000 + nSmdUnit.Level);
            if (nTabLingBao == null)
            {
                return 0;
            }

            //额外战斗力
            if (nSmdUnit.AttrList.Count > 0)
            {
                // The bonus comes only from rolled attributes with AttrId 3 that also appear in
                // the base row's AttrIdList: Rate / 10000 times the matching AttrValueList entry,
                // cast to int. Rate 10000 and value 5000 give 5000; a later match overwrites an
                // earlier one.
                for (int i = 0; i < nSmdUnit.AttrList.Count; i++)
                {
                    int nAttrId = nSmdUnit.AttrList[i].AttrId;
                    if (nAttrId >= 0)
                    {
                        for (int j = 0; j < nTabLingBaoBase.AttrIdList.Count; j++)
                        {
                            if (nAttrId == nTabLingBaoBase.AttrIdList[j])
                            {
                                if (nSmdUnit.AttrList[i].AttrId == 3)
                                {
                                    nExtraCombatMulltiple = (int)((nSmdUnit.AttrList[i].Rate / 10000f) *
                                                                  nTabLingBaoBase.AttrValueList[j]);
                                }
                            }
                        }
                    }
                }
            }
        }

        long nValue = 0; // 总战力
        for (int i = 0; i < nTabLingBao.AttrIdList.Count; i++)
        {
            float fvalue = nTabLingBao.AttrValueList[i] * (1f + (nExtraCombatMulltiple / 10000f)) *
                           DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(nTabLingBao.AttrIdList[i]).Ratio;
            nValue += (long)fvalue;
        }
        return nValue;
    }


    /// <summary>
    /// Unowned units, or ones missing the base row or the Tab_LingBaoQiLing row keyed by the base
    /// row's Type, give 0; bActualCombat only matters while nothing has been rolled.
    /// </summary>
    public long GetQiLingCombatPower(int nId, bool bActualCombat)
    {
        SMDLingBaoUnit nSmdUnit = GetLingBaoUnitById(nId);
        if (nSmdUnit == null)
        {
            return 0;
        }
        Tab_LingBaoBase nTabLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nSmdUnit.Id);
        if (nTabLingBaoBase == null)
        {
            return 0;
        }
        Tab_LingBaoQiLing nTabLingBaoQiLing = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(nTabLingBaoBase.Type);
        if (nTabLingBaoQiLing == null)
        {
            return 0;
        }

        float fValue = 0;
        if (nSmdUnit.AttrList.Count == 0)
        {
            //显示期望最高战斗力用于战斗力对比，实际战斗力不算
            if (bActualCombat)
            {
                return 0;
            }
            // With no rolls and bActualCombat false, each base attribute is priced at the QiLing
            // row's DefaultAttrValue rate and the smallest result is kept; e.g. values 4000 and
            // 2000 at rate 10000 pass 4000 and 2000 to CalcCombatPowerByAdd.
            for (int i = 0; i < nTabLingBaoBase.AttrIdList.Count; i++)
            {
                int nAttr = nTabLingBaoBase.AttrIdList[i];
                if (nAttr >= 0)
                {
                    int nAttrValue = nTabLingBaoQiLing.DefaultAttrValue;
                    if (nAttrValue >= 0)
                    {
                        float fAt = nTabLingBaoBase.AttrValueList[i] * nAttrValue / 10000f;
                        fAt = Shark.MyUtility.CalcCombatPowerByAdd((int)fAt, nAttr);
                        // The minimum is seeded only at index 0; if that entry is skipped, fValue
                        // starts at 0 and Min keeps the result at 0 or below.
                        if (i == 0)
                        {
                            fValue = fAt;
                        }
                        else if (i > 0)
                        {
                            fValue = Mathf.Min(fValue, fAt);
                        }
                    }
                }
            }
            return (long)fValue;
        }

        long nTotalValue = 0;
        // Each rolled attribute whose AttrId appears in the base AttrIdList adds
        // CalcCombatPowerByAdd(base value * Rate / 10000, AttrId); value 2000 at Rate 15000 passes
        // 3000. Ids not in the base row add nothing, and an id listed twice there counts twice.
        for (int i = 0; i < nSmdUnit.AttrList.Count; i++)
        {
            int nAttrId = nSmdUnit.AttrList[i].AttrId;
            if (nAttrId >= 0)
            {
                for (int j = 0; j < nTabLingBaoBase.AttrIdList.Count; j++)
                {
                    if (nAttrId == nTabLingBaoBase.AttrIdList[j])
                    {
                        fValue = MyUtility.CalcCombatPowerByAdd(
                            (int)(nTabLingBaoBase.AttrValueList[j] * nSmdUnit.AttrList[i].Rate / 10000f), nAttrId);
                        nTotalValue += (long)fValue;
                    }
                }
            }
        }
        return nTotalValue;
    }

    /// <summary>
    /// 未解锁->可解锁
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public bool CheckUnLockRedPoint(int nId)
    {
        // Owned units never show this point, nor do Ids lacking a Tab_LingBaoBase row or a
        // Tab_LingBaoType row at Id / 10 (123 maps to 12).
        if (GetLingBaoUnitById(nId) != null)
        {
            return false;
        }
        Tab_LingBaoBase tabLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (tabLingBaoBase == null)
        {
            return false;
        }
        Tab_LingBaoType nTabLingBaoType = DataInstance<Tab_LingBaoType>.Instance.GetDataById(nId / 10);
        if (nTabLingBaoType == null)
        {
            return false;
        }

        int nType = tabLingBaoBase.UnlockType;
        // Same rules as CanUnLockLingBao without tips, plus a check that the prerequisite Id has
        // its own base row; unlike there, UnlockType values other than 1 and 2 give false.
        if (nType == 1)
        {
            if (DataInstance<Tab_LingBaoBase>.Instance.GetDataById(tabLingBaoBase.UnlockParam) == null)
            {
                return false;
            }

            SMDLingBaoUnit nLingBaoUnit = GetLingBaoUnitById(tabLingBaoBase.UnlockParam);
            if (nLingBaoUnit == null)
            {
                return false;
            }
            if (nLingBaoUnit.Level < tabLingBaoBase.UnlockParamSec)
            {
                return false;
            }
            return true;
        }
        else if (nType == 2)
        {
            if (IsEnoughUnLockCostItem(tabLingBaoBase))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 灵宝-》器灵升级->（灵宝等级是否大于1：暂时无用，是否还有升级空间）
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public bool CheckQiLingRedPoint(int nId)
    {
        // Needs the owned unit, its base and type rows, and the Tab_LingBaoQiLing row for the base
        // Type before the cost items are checked.
        SMDLingBaoUnit nLingBaoUnit = GetLingBaoUnitById(nId);
        if (nLingBaoUnit == null)
        {
            return false;
        }

        Tab_LingBaoBase nTabLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nLingBaoUnit.Id);
        if (nTabLingBaoBase == null)
        {
            return false;
        }

        Tab_LingBaoType nTabLingBaoType = DataInstance<Tab_LingBaoType>.Instance.GetDataById(nLingBaoUnit.Id / 10);
        if (nTabLingBaoType == null)
        {
            return false;
        }
        Tab_LingBaoQiLing nTabLingBaoQiLing =
            DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(nTabLingBaoBase.Type);
        if (nTabLingBaoQiLing == null)
        {
            return false;
        }

        //循环精粹满级时，不出红点
        if (nTabLingBaoBase.AttrIdList.Count == nLingBaoUnit.AttrList.Count)
        {
            //精粹属性等级
            int nTempRate = 0;
            // Rates are checked only when every base attribute slot has been rolled; rates 20000,
            // 20000 and 18000 count 2 of 3, so the item check still runs, and with fewer rolls
            // than slots the cap check is skipped.
            for (int i = 0; i < nLingBaoUnit.AttrList.Count; i++)
            {
                //业务规定精粹属性最高为20000
                //Rate才是记录天赋点的地方，attrId记录天赋属性的地方
                if (nLingBaoUnit.AttrList[i].Rate >= 20000)
                {
                    nTempRate += 1;
                }
            }

            //所有循环精粹都满了,不显示红点
            if (nTempRate == nLingBaoUnit.AttrList.Count)
            {
                return false;
            }
        }

        if (IsEnoughQiLingCostItem(nTabLingBaoQiLing))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 灵宝-》升级
    /// </summary>
    /// <param name="nId"></param>
    /// <returns></returns>
    public bool CheckLevelUpRedPoint(int nId)
    {
        SMDLingBaoUnit nLingBaoUnit = GetLingBaoUnitById(nId);
        if (nLingBaoUnit == null)
        {
            return false;
        }

        Tab_LingBaoBase nTabLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nLingBaoUnit.Id);
        if (nTabLingBaoBase == null)
        {
            return false;
        }

        Tab_LingBaoType nTabLingBaoType = DataInstance<Tab_LingBaoType>.Instance.GetDataById(nLingBaoUnit.Id / 10);
        if (nTabLingBaoType == null)
        {
            return false;
        }
        Tab_LingBaoLevelUp nTabLingBaoLevelUp =
            DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(nLingBaoUnit.Id * 1000 + nLingBaoUnit.Level);

        if (nTabLingBaoLevelUp == null)
        {
            return false;
        }

        // The next row, e.g. 12006 for Id 12 at level 5, is only probed for existence; the money
        // type and cost come from the current level's row.
        Tab_LingBaoLevelUp nTabLingBaoLevelUpNext =
            DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(nLingBaoUnit.Id * 1000 + nLingBaoUnit.Level + 1);

        //满级了
        if (nTabLingBaoLevelUpNext == null)
        {
            return false;
        }

        //货币不够
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(nTabLingBaoLevelUp.MoneyType) <
            nTabLingBaoLevelUp.MoneyCost)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 背包中有四种灵玉
    /// </summary>
    /// <returns></returns>
    public bool CheckDecomposeRedPoint()
    {
        // Hidden until bit 180 of FunctionOpen is set; then true as soon as any one of the four
        // listed item ids is found in the backpack.
        if (!CheckFunctionOpen())
        {
            return false;
        }

        List<CItem> items = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        if (null == items)
            return false;
        for (int j = 0; j < items.Count; j++)
        {
            // Null slots are skipped silently; items without a common table row log a warning and
            // are skipped.
            var itemTab = items[j] != null && items[j].GetCommonItemTab != null
                ? items[j].GetCommonItemTab
                : null;
            if (null == itemTab)
            {
                if (items[j] != null)
                    LogModule.WarningLog("LingBaoData CheckDecomposeRedPoint ItemID no found in tab,id is   " +
                                            items[j].ItemId);
                continue;
            }

            if (itemTab.Id == 103000410 || itemTab.Id == 103000411 || itemTab.Id == 103000412 || itemTab.Id == 103000413)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否可以升级
    /// </summary>
    /// <returns></returns>
    public bool CanLevelUp()
    {
        // True if at least one owned unit passes CheckLevelUpRedPoint; null entries are skipped
        // here rather than ending the scan.
        bool bFlag = false;
        if (LingBaoList == null)
        {
            return false;
        }
        for (int i = 0; i < LingBaoList.Count; i++)
        {
            SMDLingBaoUnit u = LingBaoList[i];
            if (u != null)
            {
                if (CheckLevelUpRedPoint(u.Id))
                {
                    bFlag = true;
                    break;
                }
            }
        }
        return bFlag;
    }

    /// <summary>
    /// 是否可以器灵
    /// </summary>
    /// <returns></returns>
    public bool CanQiLing()
    {
        bool bFlag = false;
        if (LingBaoList == null)
        {
            return false;
        }
        for (int i = 0; i < LingBaoList.Count; i++)
        {
            SMDLingBaoUnit u = LingBaoList[i];
            if (u != null)
            {
                if (CheckQiLingRedPoint(u.Id))
                {
                    bFlag = true;
                    break;
                }
            }
        }
        return bFlag;
    }

    /// <summary>
    /// 外部灵宝天赋界面出红点，出一下几种情况红点
    /// 灵宝天赋出红点时
    /// 灵宝升级出红点时
    /// 未解锁灵宝出现可解锁状态时
    /// </summary>
    /// <returns></returns>
    public bool CanShowLingBaoTabRedPoint()
    {
        // The first three loops stop at their first hit, but every source is still computed before
        // the final OR.
        bool bTalentAble = false; //灵宝是否可提升天赋
        bool bLevelUpAble = false; //灵宝是否可提升等级
        bool bUnlockAble = false; //灵宝是否可以解锁
        bool bDecomposedAble = false; //灵宝是否可以分解

        // With no unit list the tab shows nothing, even where an unlock or decompose point would
        // otherwise apply.
        if (LingBaoList == null)
        {
            return false;
        }
        for (int i = 0; i < LingBaoList.Count; i++)
        {
            SMDLingBaoUnit u = LingBaoList[i];
            if (u != null)
            {
                if (CheckQiLingRedPoint(u.Id))
                {
                    bTalentAble = true;
                    break;
                }
            }
        }

        for (int i = 0; i < LingBaoList.Count; i++)
        {
            SMDLingBaoUnit u = LingBaoList[i];
            if (u != null)
            {
                if (CheckLevelUpRedPoint(u.Id))
                {
                    bLevelUpAble = true;
                    break;
                }
            }
        }

        // Unlock candidates come from every Tab_LingBaoBase row, not from the owned list.
        List<Tab_LingBaoBase> arrayData =
            DataInstance<Tab_LingBaoBase>.Instance.ListData;
        for (int i = 0; i < arrayData.Count; i++)
        {
            if (CheckUnLockRedPoint(arrayData[i].Id))
            {
                bUnlockAble = true;
                break;
            }
        }

        bDecomposedAble = CheckDecomposeRedPoint();

        return bTalentAble || bLevelUpAble || bUnlockAble || bDecomposedAble;
    }

    /// <summary>
    /// 不包含玩家当前拥有的灵宝石
    /// </summary>
    /// <param name="nId"></param>
    /// <param name="nItemId"></param>
    /// <returns></returns>
    public bool CheckUnLockItem(int nId, int nItemId)
    {
        // True only for UnlockType 2 rows whose UnlockParam equals nItemId; the backpack count is
        // not consulted.
        Tab_LingBaoBase tabLingBaoBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (tabLingBaoBase == null)
        {
            return false;
        }
        if (tabLingBaoBase.UnlockType == 2 && tabLingBaoBase.UnlockParam == nItemId)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only the decompose red point reads this bit.
    /// </summary>
    private bool CheckFunctionOpen()
    {
        return BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 180);
    }

    /// <summary>
    /// 解锁消耗道具是否足够
    /// </summary>
    /// <param name="vData"></param>
    /// <returns></returns>
    public bool IsEnoughUnLockCostItem(Tab_LingBaoBase vData)
    {
        if (null == vData)
        {
            return false;
        }
        // UnlockParam is the item id and UnlockParamSec the count needed; 3 needed with 2 held
        // fails, and an id of 0 or below needs nothing and passes.
        int nItemId = vData.UnlockParam;
        int nItemCount = vData.UnlockParamSec;
        if (nItemId > 0)
        {
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId) < nItemCount)
            {
                return false;
            }
        }
        return true;
    }

    public bool IsEnoughQiLingCostItem(Tab_LingBaoQiLing vData)
    {
        if (null == vData)
        {
            return false;
        }
        List<int> ItemIdList = vData.ItemIdList;
        List<int> ItemCountList = vData.ItemCountList;
        // ItemIdList and ItemCountList are read in parallel by index, so the count list must be at
        // least as long; pairs with a negative id or a count of 0 or less are ignored, and any one
        // shortfall fails the whole check.
        for (int i = 0; i < ItemIdList.Count; i++)
        {
            int nItemId = ItemIdList[i];
            int nItemCount = ItemCountList[i];
            if (nItemId >= 0 && nItemCount > 0)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId) < nItemCount)
                {
                    return false;
                }
            }
        }
        return true;
    }
}
