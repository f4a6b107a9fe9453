using System.Collections.Generic;
using Shark;

/// <summary>The JieYuan items and the strengthen level of each slot, as the server sends them.</summary>
public class JieYuanData
{
    public const int CompoundMaterialTip = 25550;
    public const int CompoundMoneyTip = 25551;

    private readonly List<SMDJieYuanItemUnit> m_Items = new List<SMDJieYuanItemUnit>();
    private readonly List<int> m_StrengthenLevel = new List<int>();

    /// <summary>Strengthen level of each slot (index = Component - 1).</summary>
    public List<int> StrengthenLevel
    {
        get { return m_StrengthenLevel; }
    }

    /// <summary>The JieYuan items, worn (IsEquiped) or in the bag.</summary>
    public List<SMDJieYuanItemUnit> Items
    {
        get { return m_Items; }
    }

    /// <summary>Index of the compound type the compound panel opens on (-1 none).</summary>
    public int CurrentItemId { get; set; }

    public void InitJieYuanData(List<SMDJieYuanItemUnit> items, List<int> strengthenLevel)
    {
        m_Items.Clear();
        m_Items.AddRange(items);
        m_StrengthenLevel.Clear();
        m_StrengthenLevel.AddRange(strengthenLevel);
    }

    /// <summary>Removes the items used by a compound and adds those it made.</summary>
    public void UpdateJieYuanItems(List<long> delGuids, List<SMDJieYuanItemUnit> addItems)
    {
        m_Items.RemoveAll(x => delGuids.Contains(x.Guid));
        m_Items.AddRange(addItems);
    }

    /// <summary>Number of JieYuan items of this id not worn.</summary>
    public int GetJieYuanItemCountById(int nId)
    {
        int count = 0;
        for (int i = 0; i < m_Items.Count; i++)
        {
            if (m_Items[i].Id == nId && !m_Items[i].IsEquiped)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>Guids of the first nCount JieYuan items of this id not worn.</summary>
    public List<long> GetJieYuanCompoundMaterialsGuidById(int nId, int nCount)
    {
        List<long> guids = new List<long>();
        for (int i = 0; i < m_Items.Count && guids.Count < nCount; i++)
        {
            if (m_Items[i].Id == nId && !m_Items[i].IsEquiped)
            {
                guids.Add(m_Items[i].Guid);
            }
        }
        return guids;
    }

    /// <summary>True when the materials (JieYuan items in places 0 and 2, a bag item in place 1) and the money of the recipe are there.</summary>
    public bool CanCompoundJieYuan(int nTargetId, bool bShowTip)
    {
        Tab_ItemCompoundBase recipe = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(nTargetId);
        if (recipe == null)
        {
            return false;
        }
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        for (int i = 0; i < recipe.RequireIDList.Count && i < recipe.RequireNumList.Count; i++)
        {
            int id = recipe.RequireIDList[i];
            if (id < 0)
            {
                continue;
            }
            int has = i == 1 ? pool.BackPack.GetItemCountByDataId(id) : GetJieYuanItemCountById(id);
            if (has < recipe.RequireNumList[i])
            {
                if (bShowTip)
                {
                    MessageTipManager.ShowTips(CompoundMaterialTip);
                }
                return false;
            }
        }
        if (recipe.CostType != -1 && pool.Money.GetMoneyByType(recipe.CostType) < recipe.CostValue)
        {
            if (bShowTip)
            {
                MessageTipManager.ShowTips(CompoundMoneyTip);
            }
            return false;
        }
        return true;
    }
}
