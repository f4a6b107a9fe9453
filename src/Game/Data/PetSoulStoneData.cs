using System.Collections.Generic;
using Shark;

/// <summary>The soul stone slots' levels (Tab_PetSoulStone rows by type) as the server sends them.</summary>
public class PetSoulStoneData
{
    private readonly List<SMDPetSoulStoneUnit> m_PetSoulStoneList = new List<SMDPetSoulStoneUnit>();

    public List<SMDPetSoulStoneUnit> PetSoulStoneList
    {
        get { return m_PetSoulStoneList; }
    }

    public void Init(List<SMDPetSoulStoneUnit> vList)
    {
        m_PetSoulStoneList.Clear();
        m_PetSoulStoneList.AddRange(vList);
    }

    /// <summary>Replaces the slot's level, or adds the slot.</summary>
    public void UpdateSoulStone(SMDPetSoulStoneUnit vUnit)
    {
        int idx = m_PetSoulStoneList.FindIndex(u => u.Id == vUnit.Id);
        if (idx >= 0)
        {
            m_PetSoulStoneList[idx] = vUnit;
        }
        else
        {
            m_PetSoulStoneList.Add(vUnit);
        }
    }

    public int GetLevel(int nId)
    {
        SMDPetSoulStoneUnit unit = m_PetSoulStoneList.Find(u => u.Id == nId);
        return unit != null ? unit.Level : 0;
    }

    /// <summary>Below its top level (the row's Level), unlocked (mount slots: the mount level reaches UnlockLimit) and a stone in the bag.</summary>
    public bool CanLevelUp(Tab_PetSoulStone vData)
    {
        if (vData == null || GetLevel(vData.Id) >= vData.Level)
        {
            return false;
        }
        if (vData.Type == (int)EPetSoulType.Pet && GameManager.gameManager.PlayerDataPool.PetData.Level < vData.UnlockLimit)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vData.ItemID) > 0;
    }

    /// <summary>The first slot of this type that can level up, -1 when none.</summary>
    public int GetFirstCanLevelUp(byte nType)
    {
        List<Tab_PetSoulStone> list = DataInstance<Tab_PetSoulStone>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Type == nType && CanLevelUp(list[i]))
            {
                return list[i].Id;
            }
        }
        return -1;
    }

    public bool CanShowRedPoint(byte nType)
    {
        return GetFirstCanLevelUp(nType) >= 0;
    }
}
