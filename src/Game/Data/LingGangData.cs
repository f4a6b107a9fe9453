using System.Collections.Generic;
using Shark;

/// <summary>The LingGang XuLing level of each type (1..n), as the server sends them.</summary>
public class LingGangData
{
    private readonly List<int> m_XuLingLevels = new List<int>();

    public void InitLGXuLing(List<int> levels)
    {
        m_XuLingLevels.Clear();
        m_XuLingLevels.AddRange(levels);
    }

    public void SetLGXuLingLv(int nType, int nLevel)
    {
        if (nType < 1)
        {
            return;
        }
        while (m_XuLingLevels.Count < nType)
        {
            m_XuLingLevels.Add(0);
        }
        m_XuLingLevels[nType - 1] = nLevel;
    }

    public int GetLGXuLingCurLv(int nType)
    {
        return nType >= 1 && nType <= m_XuLingLevels.Count ? m_XuLingLevels[nType - 1] : 0;
    }

    /// <summary>True when the next level of the type exists (Tab_LingGangXuLing id type * 1000 + level + 1) and the bag holds its cost.</summary>
    public bool CanShowLGXuLingRedPoint(int nType)
    {
        Tab_LingGangXuLing vNext = DataInstance<Tab_LingGangXuLing>.Instance.GetDataById(nType * 1000 + GetLGXuLingCurLv(nType) + 1);
        if (vNext == null)
        {
            return false;
        }
        return vNext.CostItemId < 0 || GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vNext.CostItemId) >= vNext.CostItemNum;
    }
}
