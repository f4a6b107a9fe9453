/*
 * Holds the player's pulse-point suit state from the server and answers the red-dot checks used by
 * the panels. ActiveList holds deployed suit ids, OldSuitList every suit record received, and
 * SuitList the subset that GetOpenSuitId currently treats as open. Init, UpdateData and
 * RefreshData all rebuild SuitList with that filter. The first two store the new server list
 * before filtering, because the filter reads OldSuitList. The red-dot checks compare part levels
 * with backpack item counts, using table ids derived from a part id and level.
 */
using Shark;
using System;
using System.Collections.Generic;

/// <summary>
/// 脉点星魂界面
/// </summary>
public class MaiDianStarSoulData
{
    /// <summary>
    /// Order matters: the rest request uses a suit's position in this list as its parameter.
    /// </summary>
    private List<int> m_activeList;//已激活的Id
    private List<SMDMaiDianSuit> m_suitList;//服务器返回的组件信息
    private List<SMDMaiDianSuit> m_oldSuitList;//服务器返回的组件信息所有数据，只包含服务器返回的这几个
    /// <summary>
    /// 已激活的Id
    /// </summary>
    public List<int> ActiveList
    {
        get => m_activeList;
        set => m_activeList = value;
    }

    /// <summary>
    ///服务器返回的组件信息
    /// </summary>
    public List<SMDMaiDianSuit> SuitList
    {
        get => m_suitList;
        set => m_suitList = value;
    }

    /// <summary>
    /// 服务器返回的组件信息所有数据，只包含服务器返回的这几个
    /// </summary>
    public List<SMDMaiDianSuit> OldSuitList
    {
        get => m_oldSuitList; 
        set => m_oldSuitList = value;
    }

    public MaiDianStarSoulData()
    {
        m_activeList = new List<int>();
        m_suitList = new List<SMDMaiDianSuit>();
        m_oldSuitList = new List<SMDMaiDianSuit>();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="activeList">已激活的id</param>
    /// <param name="suitList">组件信息</param>
    public void Init(List<int> activeList, List<SMDMaiDianSuit> suitList)
    {
        // CleanUp empties the lists held before this call, then the incoming lists are adopted as
        // they are.
        CleanUp();
        m_activeList = activeList;
        // OldSuitList must be set before GetOpenSuitId runs, because it reads this list to decide
        // which suits are open.
        m_oldSuitList = suitList;
        List<int> realSuitIdList = GetOpenSuitId();
        m_suitList.Clear();
        for (int i = 0; i < suitList.Count; i++)
        {
            if (realSuitIdList.Contains(suitList[i].Id))
            {
                m_suitList.Add(suitList[i]);
            }
        }
    }
    /// <summary>
    /// 刷新数据
    /// </summary>
    public void RefreshData()
    {
        // Re-filters the stored records without new server data. The open set can still change,
        // because it depends on player level, backpack contents and the server open date.
        List<int> realSuitIdList = GetOpenSuitId();
        m_suitList.Clear();
        for (int i = 0; i < m_oldSuitList.Count; i++)
        {
            if (realSuitIdList.Contains(m_oldSuitList[i].Id))
            {
                m_suitList.Add(m_oldSuitList[i]);
            }
        }
    }
    /// <summary>
    /// 只更新数据
    /// </summary>
    /// <param name="suitList"></param>
    public void UpdateData(List<SMDMaiDianSuit> suitList)
    {
        // Replaces the stored records but keeps ActiveList as it is.
        m_oldSuitList = suitList;
        List<int> realSuitIdList = GetOpenSuitId();
        m_suitList.Clear();
        for (int i = 0; i < suitList.Count; i++)
        {
            if (realSuitIdList.Contains(suitList[i].Id))
            {
                m_suitList.Add(suitList[i]);
            }
        }
    }

    /// <summary>
    /// 获取实际开启的SuitId，主要是判断激活组件的条件，同时过滤掉不属于列表中的组件ID
    /// </summary>
    /// <returns></returns>
    private List<int> GetOpenSuitId()
    {
        List<int> result = new List<int>();
        result.Clear();
        // Only PulsePointSystem rows count, and only Switch values 1 and 2 can open a suit; any
        // other value leaves it closed.
        List<Tab_MaiDianSuit> suitTabList = DataInstance<Tab_MaiDianSuit>.Instance.ListData;
        for (int i = 0; i < suitTabList.Count; i ++)
        {
            if (suitTabList[i].System == AwakenSystemType.PulsePointSystem)
            {
                if (suitTabList[i].Switch == 1)
                {
                    //满足等级开启的条件，直接开启
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= suitTabList[i].Conditon)
                    {
                        result.Add(suitTabList[i].ID);
                        continue;
                    }

                    //检查激活脉点需要的物品，如果存在既开启
                    bool isOpenSuit = false;
                    for (int j = 0; j < suitTabList[i].ItemList.Count; j ++)
                    {
                        // Each slot id is looked up one row below, the same pay-item rows the part
                        // tip uses. Owning any such item opens the suit.
                        Tab_MaiDianPart curMaiDianPart = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(suitTabList[i].ItemList[j] - 1);
                        if (curMaiDianPart != null)
                        {
                           int curPayCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curMaiDianPart.PayItemID);
                           if (curPayCount > 0)
                            {
                                isOpenSuit = true;
                                break;
                            }
                        }
                    }

                    //检查已有组件中是否有激活的脉点，如果存在既开启
                    if (!isOpenSuit)
                    {
                        // Otherwise the suit opens if its server record already has a part above
                        // level zero.
                        for (int j = 0; j < OldSuitList.Count; j ++)
                        {
                            if (OldSuitList[j].Id == suitTabList[i].ID)
                            {
                                for (int k = 0; k < OldSuitList[j].Parts.Count; k ++)
                                {
                                    if (OldSuitList[j].Parts[k].Level > 0)
                                    {
                                        isOpenSuit = true;
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }

                    if (isOpenSuit)
                    {
                        result.Add(suitTabList[i].ID);
                        continue;
                    }

                }
                else if (suitTabList[i].Switch == 2)
                {
                    //检查时间是否到了开启时间
                    if (TimeCheckHelp.IsAfterDays(new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day), suitTabList[i].Conditon))
                    {
                        result.Add(suitTabList[i].ID);
                        continue;
                    }
                    else
                    {
                        //检查激活脉点需要的物品，如果存在既开启
                        bool isOpenSuit = false;
                        for (int j = 0; j < suitTabList[i].ItemList.Count; j++)
                        {
                            Tab_MaiDianPart curMaiDianPart = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(suitTabList[i].ItemList[j] - 1);
                            if (curMaiDianPart != null)
                            {
                                int curPayCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curMaiDianPart.PayItemID);
                                if (curPayCount > 0)
                                {
                                    isOpenSuit = true;
                                    break;
                                }
                            }
                        }

                        //检查已有组件中是否有激活的脉点，如果存在既开启
                        if (!isOpenSuit)
                        {
                            for (int j = 0; j < OldSuitList.Count; j++)
                            {
                                if (OldSuitList[j].Id == suitTabList[i].ID)
                                {
                                    for (int k = 0; k < OldSuitList[j].Parts.Count; k++)
                                    {
                                        if (OldSuitList[j].Parts[k].Level > 0)
                                        {
                                            isOpenSuit = true;
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                        }

                        if (isOpenSuit)
                        {
                            result.Add(suitTabList[i].ID);
                        }
                    }
                }
            } 
        }
        return result;
    }

    /// <summary>
    /// 清除数据
    /// </summary>
    private void CleanUp()
    {
        // These calls clear the list objects themselves, so any caller still holding them sees
        // them emptied.
        m_activeList.Clear();
        m_suitList.Clear();
    }
    /// <summary>
    /// 检查脉点星魂主界面是否要显示红点,这个红点只会检查服务器发送的已开启的组件
    /// </summary>
    /// <returns></returns>
    public bool CheckMaiDianStarSoulRedPoint()
    {
        // An empty but non-null SuitList is re-filtered first, so the red dot can appear before
        // the next server update.
        if (m_suitList != null && m_suitList.Count <= 0)
        {
            RefreshData();
        }
        bool isShowRedPoint = false;
        for (int i = 0; i < m_suitList.Count; i ++)
        {
            // Stops at the first suit that needs a dot.
            isShowRedPoint = CheckMaiDianSuitRedPoint(m_suitList[i]);
            if (isShowRedPoint)
            {
                isShowRedPoint = true;
                break;
            }
        }
        return isShowRedPoint;
    }
    /// <summary>
    /// 检查脉点组件是否要显示红点
    /// </summary>
    /// <param name="suitData"></param>
    /// <returns></returns>
    public bool CheckMaiDianSuitRedPoint(SMDMaiDianSuit suitData)
    {
        if (suitData == null)
        {
            return false;
        }
        // An unactivated suit (level 0) shows a dot if it can be activated or any part can be
        // unlocked. An activated suit shows a dot if any part can level up.
        if (suitData.Level == 0)
        {
            if (CheckMaiDianSuitUnLock(suitData))
            {
                return true;
            }
            for (int i = 0; i < suitData.Parts.Count; i ++)
            {
                if (CheckMaiDianPartUnLock(suitData.Parts[i]))
                {
                    return true;
                }
            }
        }
        else
        {
            for (int i = 0; i < suitData.Parts.Count; i ++)
            {
                if (CheckMaiDianPartLevelup(suitData.Parts[i]))
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 检查脉点组件是否可以激活
    /// </summary>
    /// <param name="suitData"></param>
    /// <returns></returns>
    public bool CheckMaiDianSuitUnLock(SMDMaiDianSuit suitData)
    {
        if (suitData == null)
        {
            return false;
        }
        // A suit with a nonzero level returns true without further checks.
        if (suitData.Level == 0)
        {
            for (int i = 0; i < suitData.Parts.Count; i ++)
            {
                // Every recorded part must be at level 1 or higher.
                if (suitData.Parts[i].Level < 1)
                {
                    return false;
                }
            }
            Tab_MaiDianSuit suitTab = DataInstance<Tab_MaiDianSuit>.Instance.GetDataById(suitData.Id);
            if (suitTab == null)
            {
                return false;
            }
            int curMaiDianCount = 0;
            for (int i = 0; i < suitTab.ItemList.Count; i ++)
            {
                if (suitTab.ItemList[i] > 0)
                {
                    curMaiDianCount++;
                }
            }
            // There must also be a record for each configured slot. Example: ItemList {5001, 5002,
            // 0} counts 2, so two parts at level 1 or more allow activation, while one part does
            // not.
            if (suitData.Parts.Count < curMaiDianCount)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// 检查脉点组件是否可以解锁，具体为：尚未解锁，且所需物品足够
    /// </summary>
    /// <param name="partData"></param>
    /// <returns></returns>
    public bool CheckMaiDianPartUnLock(SMDMaiDianPart partData)
    {
        if (partData == null)
        {
            return false;
        }
        if (partData.Level == 0)
        {
            // At level 0 the id resolves to the part's base row. Example: part 12005 maps to
            // 12000.
            int tabId = GetMaiDianPartTableId(partData.Id, partData.Level);
            Tab_MaiDianPart tab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(tabId);
            // Rows without a pay item never report an unlock. Otherwise the backpack must hold at
            // least PayItem of PayItemID.
            if (tab != null && tab.PayItemID > 0)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab.PayItemID) >= tab.PayItem)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 检查脉点组件是否可以升级
    /// </summary>
    /// <param name="partData"></param>
    /// <returns></returns>
    public bool CheckMaiDianPartLevelup(SMDMaiDianPart partData)
    {
        if (partData == null)
        {
            return false;
        }
        if (partData.Level > 0)
        {
            // The row for the current level supplies the item and count that are compared.
            // Example: part 12005 at level 3 reads row 12003.
            int tabId = GetMaiDianPartTableId(partData.Id, partData.Level);
            Tab_MaiDianPart tab = DataInstance<Tab_MaiDianPart>.Instance.GetDataById(tabId);
            if (tab != null && tab.PayItemID > 0)
            {
                if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab.PayItemID) >= tab.PayItem)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 通过组件id和它的等级，获取配置表的Id
    /// </summary>
    /// <param name="partId"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    private int GetMaiDianPartTableId(int partId, int level)
    {
        // Integer division drops the last three digits, then the level is added back. Example:
        // 12005 at level 3 gives 12000 + 3 = 12003.
        return partId / 1000 * 1000 + level;
    }
}
