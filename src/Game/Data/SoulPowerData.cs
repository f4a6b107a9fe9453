/*
 * Keeps the server's soul-power points and caches a red-point state for each point of
 * Tab_SoulPowerBase. InitData stores the data and rebuilds m_RedPointTypeDic, which
 * CalcRedPointType fills from the bag, the money and the level-up and step-up tables.
 * GetRedPointTypeById and GetFirstPoint only read that cached dictionary, so UpdataRedPointDic has
 * to run again after the bag, money or points change.
 */
using System.Collections.Generic;
using Shark;

/// <summary>
/// The player's soul-power points from the server (ring 1-5, point 1-7, id = ring * 10 + point, Tab_SoulPowerBase) and what can
/// be done on each: unlock (item), level up (money, step at least JieLevel), step up (item).
/// </summary>
public class SoulPowerData
{
    // ring 1 point 1, the point shown when the table has none
    private const int FirstPointId = 11;

    public SMDSoulPowerData m_SMDSoulPowerData = new SMDSoulPowerData();
    public Dictionary<int, SoulPowerRedPointType> m_RedPointTypeDic = new Dictionary<int, SoulPowerRedPointType>();

    public void InitData(SMDSoulPowerData data)
    {
        // A null from the server becomes an empty data set, so m_SMDSoulPowerData itself is never
        // null.
        m_SMDSoulPowerData = data ?? new SMDSoulPowerData();
        UpdataRedPointDic();
    }

    public SoulPowerDataUnit GetDataUnitById(int nId)
    {
        List<SoulPowerDataUnit> units = m_SMDSoulPowerData.PowerDataUnit;
        for (int i = 0; i < units.Count; i++)
        {
            if (units[i] != null && units[i].Id == nId)
            {
                return units[i];
            }
        }
        return null;
    }

    public void UpdataRedPointDic()
    {
        m_RedPointTypeDic.Clear();
        List<Tab_SoulPowerBase> points = DataInstance<Tab_SoulPowerBase>.Instance.ListData;
        for (int i = 0; i < points.Count; i++)
        {
            // Every table point gets an entry under its id, so any id not in the table reads as
            // Lock through GetRedPointTypeById.
            m_RedPointTypeDic[points[i].Id] = CalcRedPointType(points[i]);
        }
    }

    public SoulPowerRedPointType GetRedPointTypeById(int nId)
    {
        SoulPowerRedPointType eType;
        return m_RedPointTypeDic.TryGetValue(nId, out eType) ? eType : SoulPowerRedPointType.Lock;
    }

    /// <summary>The first point with something to do, else the first point of the table.</summary>
    public int GetFirstPoint()
    {
        List<Tab_SoulPowerBase> points = DataInstance<Tab_SoulPowerBase>.Instance.ListData;
        for (int i = 0; i < points.Count; i++)
        {
            SoulPowerRedPointType eType = GetRedPointTypeById(points[i].Id);
            // Lock and Normal mean there is nothing to do, so the first UnLock, LevelUp, JieUp or
            // All point in table order wins.
            if (eType != SoulPowerRedPointType.Normal && eType != SoulPowerRedPointType.Lock)
            {
                return points[i].Id;
            }
        }
        return points.Count > 0 ? points[0].Id : FirstPointId;
    }

    /// <summary>True while the bag holds an item that soul power decomposes (Tab_SoulPowerDecompose, by item id).</summary>
    public bool CheckDecomposeRedPoint()
    {
        List<Tab_SoulPowerDecompose> items = DataInstance<Tab_SoulPowerDecompose>.Instance.ListData;
        for (int i = 0; i < items.Count; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(items[i].Id) > 0)
            {
                return true;
            }
        }
        return false;
    }

    private bool CanLevelUp(SoulPowerDataUnit unit)
    {
        // Rows are keyed id * 1000 + level: point 23 at level 4 reads row 23004 for its cost and
        // needs row 23005 to exist, so the top level never shows a red point.
        Tab_SoulPowerLevelUp tabLevel = DataInstance<Tab_SoulPowerLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
        if (tabLevel == null || DataInstance<Tab_SoulPowerLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level + 1) == null)
        {
            return false;
        }
        return unit.Step >= tabLevel.JieLevel &&
               GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(tabLevel.MoneyType) >= tabLevel.MoneyCost;
    }

    private bool CanJieUp(SoulPowerDataUnit unit)
    {
        // Uses the same key scheme by step: point 23 at step 2 pays row 23002's ItemCost of ItemId
        // and needs row 23003 to exist.
        Tab_SoulPowerJieUp tabJie = DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(unit.Id * 1000 + unit.Step);
        if (tabJie == null || DataInstance<Tab_SoulPowerJieUp>.Instance.GetDataById(unit.Id * 1000 + unit.Step + 1) == null)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabJie.ItemId) >= tabJie.ItemCost;
    }

    private SoulPowerRedPointType CalcRedPointType(Tab_SoulPowerBase tab)
    {
        SoulPowerDataUnit unit = GetDataUnitById(tab.Id);
        // No unit means the point is not unlocked yet; it offers UnLock once the bag holds
        // UnlockParam of UnlockItemId.
        if (unit == null)
        {
            return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab.UnlockItemId) >= tab.UnlockParam
                ? SoulPowerRedPointType.UnLock
                : SoulPowerRedPointType.Lock;
        }
        bool bLevelUp = CanLevelUp(unit);
        bool bJieUp = CanJieUp(unit);
        // Both actions possible give All, a single one gives its own type, and neither gives
        // Normal.
        if (bLevelUp && bJieUp)
        {
            return SoulPowerRedPointType.All;
        }
        if (bLevelUp)
        {
            return SoulPowerRedPointType.LevelUp;
        }
        return bJieUp ? SoulPowerRedPointType.JieUp : SoulPowerRedPointType.Normal;
    }
}
