/*
 * Keeps the client-side state of the player's war pets and answers queries and red-point checks
 * over it. InitWarPetData loads a server base record, and it fills the owned pet list, bag
 * equipment, strengthen score, skill cooldown and tactical array data. Setter methods keyed on a
 * pet's Guid patch that state afterwards. Most lookups scan m_lstWarPet linearly and return -1 or
 * null when nothing matches. The red-point checks join this state with config rows from
 * DataInstance<T>, often keyed as table id * 1000 + level, and with backpack item counts; the
 * Check... methods OR them per tab. Several helpers hand out a shared or pooled list that the
 * caller returns through a Recycle... method, and m_TacticalData must be set by InitWarPetData or
 * InitPetTacticalData before the tactical methods that read it without a null test.
 */
using System;
using UnityEngine;
using Shark;
using Games.SkillModle;
using GameDefine;
using Games.Item;
using System.Collections.Generic;
using System.Text;
public class WarPetData
{
    /// <summary>
    /// Set to true by AddWarPetLianData; no method in this class sets it back to false, so whoever
    /// reads it must reset it.
    /// </summary>
    public bool UpdateRongLianData;
    #region 按钮 精力 CD
 
    /// <summary>
    /// Plain accessor over m_CurrentItemId, which starts at -1 until something assigns it.
    /// </summary>
    public int CurrentItemId
    {
        get
        {
            return m_CurrentItemId;
        }
        set
        {
            m_CurrentItemId = value;
        }
    }

    /// <summary>
    /// Loaded from WarPetArrayData.warPetArrayExp in InitWarPetData; nothing else here changes it.
    /// </summary>
    public int CurTacticalExp
    {
        get { return m_CurTacticalExp; }
        set
        {
            m_CurTacticalExp = value;
        }
    }
    /// <summary>
    /// Backing field is compared with CostExp of each equipped item's next strengthen row in
    /// CanShowWarPetEquipStrengthenRedPoint.
    /// </summary>
    public int EquipStrengthenScore
    {
        get { return m_equipStrengthenScore; }
        set
        {
            m_equipStrengthenScore = value;
        }
    }
    /// <summary>
    /// The setter swaps the list reference; InitWarPetData clears and refills whatever list is held
    /// at that moment, so a list assigned here is the one that gets refilled.
    /// </summary>
    public List<SMDWarPetEquipData> BagEquipList
    {
        get { return m_bagEquipList; }
        set
        {
            m_bagEquipList = value;
        }
    }

    public int SelectLeftId
    {
        get { return m_SelectLeftId; }
        set
        {
            m_SelectLeftId = value;
        }
    }

    /// <summary>
    /// End time of the pet skill cooldown; InitWarPetData only writes it when that end time is
    /// still ahead of the current server time.
    /// </summary>
    public long CDTime
    {
        get { return m_CdTime; }
        set
        {
            m_CdTime = value;
        }
    }

    /// <summary>
    /// Remaining cooldown at load time, computed as end time minus current server time and cast to
    /// int.
    /// </summary>
    public int CDTimeDiff
    {
        get { return m_CdTimeDiff; }
        set
        {
            m_CdTimeDiff = value;
        }
    }
    /// <summary>
    /// InitWarPetData sets this to true while the cooldown is running but never clears it, so a
    /// later load with an expired cooldown keeps the old value.
    /// </summary>
    public bool WarpetSkillCding
    {
        get { return m_WarpetSkillCding; }
        set
        {
            m_WarpetSkillCding = value;
        }
    }
    /// <summary>
    /// Loaded from CurrIntegral; CanWarPetUnitLevelUp requires it to reach the next level row's
    /// PetExp.
    /// </summary>
    public long LevelUpdatGold
    {
        get { return m_LevelUpdatGold; }
        set
        {
            m_LevelUpdatGold = value;
        }
    }
    /// <summary>
    /// Unlike CDTime, always copied from SkillCdEndTime on load, even when that time has already
    /// passed.
    /// </summary>
    public long MainSkillCdTime
    {
        get { return m_MainSkillCdTime; }
        set
        {
            m_MainSkillCdTime = value;
        }
    }
    /// <summary>
    /// Returns the live list, so callers that edit it change this object's state; the setter
    /// replaces the reference.
    /// </summary>
    public List<SMDWarPetData> WarPetList
    {
        get { return m_lstWarPet; }
        set
        {
            m_lstWarPet = value;
        }
    }

    /// <summary>
    /// Guid of the selected pet, -1 from the constructor; IsSelect and IsHaveActiveSkill resolve
    /// the pet through it.
    /// </summary>
    public long SelectId
    {
        get { return m_SelectId; }
        set
        {
            m_SelectId = value;
        }
    }
    #endregion

    private List<SMDWarPetData> m_lstWarPet;

    /// <summary>
    /// Null until InitWarPetData or InitPetTacticalData assigns it; the object is shared with the
    /// caller, not copied.
    /// </summary>
    private SMDWarPetArrayData m_TacticalData;

    private long m_SelectId;
    private long m_LevelUpdatGold;
    private long m_MainSkillCdTime;
    private bool m_WarpetSkillCding = false;

    private int m_CdTimeDiff = 0;
    private long m_CdTime = 0;

    private int m_SelectLeftId;

    private int m_CurrentItemId = -1;

    /// <summary>
    /// Markup tokens used by GetGoodItem: Green opens the color of the count text and ColorEnd
    /// closes the most recent color.
    /// </summary>
    private const string ColorEnd = "[-]";
    private const string Green = "[5FFFB9FF]";
    private List<SMDWarPetEquipData> m_bagEquipList;

    /// <summary>
    /// Creates the lists up front so Add/Clear/AddRange calls work before the first InitWarPetData;
    /// m_TacticalData stays null here.
    /// </summary>
    public WarPetData()
    {
        this.m_lstWarPet = new List<SMDWarPetData>();
        this.m_SelectId = -1;
        this.m_LevelUpdatGold = 0;
        this.m_bagEquipList = new List<SMDWarPetEquipData>();
        this.m_lstRongLianItemID = new List<int>();
        m_equipStrengthenScore = 0;
    }

    private int m_equipStrengthenScore;

    private int m_CurTacticalExp;
    /// <summary>
    /// 初始化战宠信息
    /// </summary>
    /// <param name="warPetBaseData"></param>
    public void InitWarPetData(SMDWarPetBaseData warPetBaseData)
    {
        // Clear plus AddRange keeps the same list object, so references handed out earlier through
        // WarPetList stay valid and see the new data.
        m_lstWarPet.Clear();
        m_lstWarPet.AddRange(warPetBaseData.WarPetData);
        m_bagEquipList.Clear();
        m_bagEquipList.AddRange(warPetBaseData.BagList);
        m_equipStrengthenScore = warPetBaseData.warPetEquipExp;

        LevelUpdatGold = warPetBaseData.CurrIntegral;
        MainSkillCdTime = warPetBaseData.SkillCdEndTime;

        // Keeps the server object itself; UpdatePetTacticalData and InitPetTacticalLevel later
        // write into it.
        this.m_TacticalData = warPetBaseData.WarPetArrayData;
        // WarPetArrayData is dereferenced directly, so a record without array data throws a
        // NullReferenceException here, after the pet and bag lists were already replaced.
        CurTacticalExp = warPetBaseData.WarPetArrayData.warPetArrayExp;

        // Example: current server time 1000 and end time 1030 give WarpetSkillCding true, CDTime
        // 1030 and CDTimeDiff 30; an end time of 990 leaves all three fields unchanged.
        if (ServerTimeHelper.CurServerTime < warPetBaseData.SkillCdEndTime)
        {
            WarpetSkillCding = true;
            CDTime = warPetBaseData.SkillCdEndTime;
            CDTimeDiff = (int)(warPetBaseData.SkillCdEndTime - ServerTimeHelper.CurServerTime);
        }

        // Appends every Tab_WarPetSkill id to the active or passive list without clearing them
        // first, so each load adds the ids again; the learn checks only ask whether any id
        // qualifies, so repeats do not change their result.
        InitActiveSkillList();
    }

    /// <summary>
    /// Updates every entry with a matching Guid; an unknown Guid changes nothing.
    /// </summary>
    public void SetWarPetLevel(long Guid, int nLevel)
    {
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == Guid)
            {
                m_lstWarPet[i].Level = nLevel;
            }
        }
    }

    /// <summary>
    /// Appends without checking for an existing entry with the same Guid.
    /// </summary>
    public void AddWarPetData(SMDWarPetData data)
    {
        m_lstWarPet.Add(data);
    }

    /// <summary>
    /// Swaps the matching element in place, so the pet keeps its position in the list and its sort
    /// order.
    /// </summary>
    public void SetWarPetData(long guid, SMDWarPetData data)
    {
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == guid)
            {
                m_lstWarPet[i] = data;
            }
        }
    }

    /// <summary>
    /// True exactly when no pet is held, including before InitWarPetData runs.
    /// </summary>
    public bool IsFirstGetWarPet()
    {
        return m_lstWarPet.Count == 0;
    }

    public void RemoveWarPetData(long Guid)
    {
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == Guid)
            {
                m_lstWarPet.Remove(m_lstWarPet[i]);
            }
        }
    }

    /// <summary>
    /// 通过战宠的Guid获取战宠的模板Id
    /// </summary>
    /// <param name="Guid"></param>
    /// <returns>战宠的模板Id</returns>
    public int GetWarPetTabIdByGuid(long Guid)
    {
        // First match wins; -1 for an unknown Guid, which callers then pass on as a table id.
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == Guid)
            {
                return m_lstWarPet[i].TabId;
            }
        }

        return -1;
    }

    /// <summary>
    /// 通过战宠的Guid获取战宠的等级
    /// </summary>
    /// <param name="Guid"></param>
    /// <returns>战宠的等级</returns>
    public int GetWarPetLevelByGuid(long Guid)
    {
        // Returns -1 for an unknown Guid; CanWarPetUnitLevelUp treats any level of 0 or below as
        // unable to level.
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == Guid)
            {
                return m_lstWarPet[i].Level;
            }
        }

        return -1;
    }

    /// <summary>
    /// 通过战宠的Guid获取战宠的星级
    /// </summary>
    /// <param name="Guid"></param>
    /// <returns>战宠的星级</returns>
    public int GetWarPetStarCountByGuid(long Guid)
    {
        // -1 for an unknown Guid; CanWarPetUnitLevelUp only applies the star cap when this is
        // above 0.
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == Guid)
            {
                return m_lstWarPet[i].warPetStarLevel;
            }
        }

        return -1;
    }
    /// <summary>
    /// 通过战宠的Guid获取战宠的星级经验
    /// </summary>
    /// <param name="Guid"></param>
    /// <returns>战宠的星级经验</returns>
    public float GetWarPetStarExpByGuid(long Guid)
    {
        // Returns -1 as a float when the Guid is not owned.
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == Guid)
            {
                return m_lstWarPet[i].warPetStarExp;
            }
        }

        return -1;
    }
    /// <summary>
    /// 战宠升级Tab是否满足条件显示小红点
    /// </summary>
    /// <param name="Guid"></param>
    /// <returns>TRUE or FALSE</returns>
    public bool CanWarPetUnitLevelUp(long Guid)
    {
        // Template id and level build the level-up row ids. Example: TabId 12 at level 5 reads
        // rows 12005 and 12006. The red point needs both rows, enough LevelUpdatGold for row
        // 12006's PetExp, and a level below both MaxLevel and the star cap.
        int vTabID = GetWarPetTabIdByGuid(Guid);
        Tab_WarPetBase vTab = DataInstance<Tab_WarPetBase>.Instance.GetDataById(vTabID);

        if (vTab == null)
        {
            return false;
        }

        int nLevel = GetWarPetLevelByGuid(Guid);
        // The level <= 0 test also catches the -1 returned for a pet that is not owned.
        if (nLevel <= 0 || nLevel >= vTab.MaxLevel)
            return false;

        var vTmp = DataInstance<Tab_WarPetLevelUp>.Instance.GetDataById(vTabID * 1000 + nLevel);
        if (vTmp == null)
            return false;

        var nextlevelTab = DataInstance<Tab_WarPetLevelUp>.Instance.GetDataById(vTabID * 1000 + nLevel + 1);
        if (null == nextlevelTab)
        {
            return false;
        }

        // Reads the points through the global player pool rather than this instance's own field.
        if (GameManager.gameManager.PlayerDataPool.WarPetData.LevelUpdatGold < nextlevelTab.PetExp)
        {
            return false;
        }

        int starLevel = GetWarPetStarCountByGuid(Guid);
        if (starLevel > 0)
        {
            // Row 1 of Tab_WarPetRandomStar holds one level cap per star, indexed by star minus
            // one. Example: star 3 reads StarLevelList[2], and a pet whose level equals that value
            // gets no red point.
            int t_2 = DataInstance<Tab_WarPetRandomStar>.Instance.GetDataById(1).StarLevelList[starLevel - 1];
            //满级无法升级
            if (GetWarPetLevelByGuid(Guid) == t_2)
            {
                return false;
            }
        }

        return true;
    }

    public bool CanUnLockWarPet()
    {
        // True as soon as any template with an unlock item (ItemId not -1) has at least ItemNum of
        // that item in the backpack; it does not check whether the pet is already owned.
        List<Tab_WarPetBase> listData = DataInstance<Tab_WarPetBase>.Instance.ListData;

        for (int i = 0; i < listData.Count; i++)
        {
            if (listData[i].ItemId == -1) continue;
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(listData[i].ItemId) >= listData[i].ItemNum)
            {
                return true;
            }
        }

        return false;
    }

    public bool CanAddCombatUpWarPet()
    {
        // Same item test as CanUnLockWarPet, but also requires that no owned pet uses that
        // template id; rows with ItemId -1 go to the backpack count as they are.
        List<Tab_WarPetBase> listData = DataInstance<Tab_WarPetBase>.Instance.ListData;

        for (int i = 0; i < listData.Count; i++)
        {
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(listData[i].ItemId) >= listData[i].ItemNum)
            {
                bool vSign = false;
                for (int j = 0; j < m_lstWarPet.Count; ++j)
                {
                    if (m_lstWarPet[j].TabId == listData[i].ID)
                    {
                        vSign = true;
                    }
                }
                if (!vSign)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public bool WarPetLevelUpTabsCanShowRedPoint_Decomposes()
    {
        // The list returned is the shared m_ShowItemList, and RecycleDItemLst empties it, so the
        // count has to be read before recycling.
        List<CItem> vItemList = GetDecomposeItemList();
        bool vSign = vItemList.Count > 0 ? true : false;
        this.RecycleDItemLst(vItemList);
        return vSign;
    }

    public bool WarPetLevelUpTabsCanShowRedPoint()
    {
        // True if any owned pet passes CanWarPetUnitLevelUp; stops at the first hit.
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (this.CanWarPetUnitLevelUp(m_lstWarPet[i].Guid))
            {
                return true;
            }
        }

        return false;
    }

    public bool WarPetSkillTabsCanShowRedPoint()
    {
        // WarPetSkillCanLevelUp returns false for every pet except the shown one, so in effect
        // this tests only the main player's shown pet.
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (this.WarPetSkillCanLevelUp(m_lstWarPet[i].Guid))
            {
                return true;
            }
        }

        return false;
    }

    public bool WarPetSkillCanLevelUp(long Guid)
    {
        // No main player, or a Guid other than the shown pet, gives false before any skill data is
        // read.
        if (ObjManager.GetInstance().MainPlayer == null) return false;
        if (ObjManager.GetInstance().MainPlayer.ShowWarPetId != Guid) return false;
        List<SMDWarPetSkillData> m_petSkillData = GetWarPetSkillData(Guid);
        if (m_petSkillData == null) return false;
        for(int i = 0; i < m_petSkillData.Count; ++i)
        {
            Tab_WarPetSkill vSkillTab = DataInstance<Tab_WarPetSkill>.Instance.GetDataById(m_petSkillData[i].SkillTabId);
            if (vSkillTab == null) continue;

            if(m_petSkillData[i].Level >= vSkillTab.MaxLevel) continue;
            // Row for the next skill level. Example: skill 7 at level 2 reads row 7003; a missing
            // row makes IsEnoughLevelUpSkillCostItem return false.
            Tab_WarPetSkillLevelUp vLevelUp = DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(m_petSkillData[i].SkillTabId * 1000 + m_petSkillData[i].Level + 1);
            if (IsEnoughLevelUpSkillCostItem(vLevelUp))
            {
                return true;
            }
        }

        return false;
    }

    public bool IsSelect(long id)
    {
        // id is compared with the template ID of the pet named by SelectId, not with a Guid; an
        // unset SelectId resolves to tab id -1, and a null lookup gives false.
        Tab_WarPetBase vWarPetTab = DataInstance<Tab_WarPetBase>.Instance.GetDataById(GetWarPetTabIdByGuid(SelectId));
        if (vWarPetTab == null)
        {
            return false;
        }

        if (vWarPetTab.ID != id)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Filled by InitActiveSkillList: skill rows with Type 1 go to activeSkillIds and all other
    /// rows go to passiveSkillIds.
    /// </summary>
    private List<int> activeSkillIds = new List<int>();
    private List<int> passiveSkillIds = new List<int>();

    public int GetSkillLevel(int nSkillExId)
    {
        // Reads the player's own OwnSkillInfo array, not pet skill data; returns the first
        // matching level, or 0 when the skill is absent.
        OwnSkillData[] data = GameManager.gameManager.PlayerDataPool.OwnSkillInfo;

        int nlevel = 0;
        for (int i = 0; i < data.Length; ++i)
        {
            if (data[i].SkillId == nSkillExId)
            {
                nlevel = data[i].SkillLevel;
                break;
            }
        }

        return nlevel;
    }

    /// <summary>
    /// Returns the first owned pet with this template id, or null, and CompareUnlockUnit3 relies on
    /// that null.
    /// </summary>
    public SMDWarPetData GetWarPetUnitByTabId(int nId)
    {
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].TabId == nId)
            {
                return m_lstWarPet[i];
            }
        }

        return null;
    }
    
    /// <summary>
    /// Returns the live pet object, so edits to it change the stored state.
    /// </summary>
    public SMDWarPetData GetWarPetUnitByGuid(long guid)
    {
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == guid)
            {
                return m_lstWarPet[i];
            }
        }

        return null;
    }

    /// <summary>
    /// 是否可以开启战宠
    /// </summary>
    /// <param name="nId">战宠模板Id</param>
    /// <returns>可以开启：true,否则：false</returns>
    public bool WarPetCanUnLock(int nId)
    {
        // A template with ItemId -1 can never be unlocked by items here; otherwise the backpack
        // must hold at least ItemNum of the item.
        Tab_WarPetBase vWarPetTab = DataInstance<Tab_WarPetBase>.Instance.GetDataById(nId);

        if (null != vWarPetTab)
        {
            if (vWarPetTab.ItemId != -1 &&
                GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vWarPetTab.ItemId) >= vWarPetTab.ItemNum)
            {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// 设置战宠技能
    /// </summary>
    /// <param name="guid"></param>
    /// <param name="data"></param>
    public void SetWarPetSkillData(long guid, SMDWarPetSkillData data)
    {
        // Upsert by slot: every skill entry with the same Component is replaced, and the data is
        // appended only when no slot matched.
        bool vContain = false;
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == guid)
            {
                for (int j = 0; j < m_lstWarPet[i].WarPetSkillData.Count; ++j)
                {
                    if (m_lstWarPet[i].WarPetSkillData[j].Component == data.Component)
                    {
                        vContain = true;
                        m_lstWarPet[i].WarPetSkillData[j] = data;
                    }
                }

                if (!vContain)
                {
                    m_lstWarPet[i].WarPetSkillData.Add(data);
                }
            }
        }
    }
    /// <summary>
    /// 设置战宠技能
    /// </summary>
    /// <param name="guid"></param>
    /// <param name="datas"></param>
    public void SetWarPetSkillDataList(long guid, List<SMDWarPetSkillData> datas)
    {
        // Stores the caller's list itself, so later changes to datas show up in the pet's data.
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == guid)
            {
                m_lstWarPet[i].WarPetSkillData = datas;
            }
        }
    }

    /// <summary>
    /// 移除技能
    /// </summary>
    /// <param name="guid"></param>
    /// <param name="skillId"></param>
    public void RemoveWarPetSkillData(long guid, int skillId)
    {
        // Removes skill entries whose SkillTabId equals skillId from the pet's skill list.
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == guid)
            {
                for (int j = 0; j < m_lstWarPet[i].WarPetSkillData.Count; ++j)
                {
                    if (m_lstWarPet[i].WarPetSkillData[j].SkillTabId == skillId)
                    {
                        m_lstWarPet[i].WarPetSkillData.Remove(m_lstWarPet[i].WarPetSkillData[j]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Empties the existing list object instead of replacing it, so references from
    /// GetWarPetSkillData stay valid.
    /// </summary>
    public void RemoveWarPetAllSkillData(long guid)
    {
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == guid)
            {
                m_lstWarPet[i].WarPetSkillData.Clear();
            }
        }
    }

    /// <summary>
    /// 通过guid 查找技能
    /// </summary>
    /// <param name="guid"></param>
    /// <returns></returns>
    public List<SMDWarPetSkillData> GetWarPetSkillData(long guid)
    {
        // Returns the live skill list, or null for an unknown Guid; several callers use it without
        // a null check.
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == guid)
            {
                return m_lstWarPet[i].WarPetSkillData;
            }
        }

        return null;
    }

    /// <summary>
    /// 是否拥有主动技能
    /// </summary>
    /// <returns></returns>
    public bool IsHaveActiveSkill()
    {
        // Component 0 is the slot this class treats as active (see
        // CanShowRedPointOfShowWarPetLearnSkill); SelectId must name an owned pet because the list
        // is used without a null check.
        List< SMDWarPetSkillData> datas = GetWarPetSkillData(SelectId);

        for (int i = 0; i < datas.Count; ++i)
        {
            if (datas[i].Component == 0)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 通过guid和技能Id查找技能level
    /// </summary>
    /// <param name="guid"></param>
    /// <param name="skillId"></param>
    /// <returns></returns>
    public int GetWarPetSkillLevelBySkillId(long guid, int skillId)
    {

        // The loop does not break, so the last pet with a matching Guid supplies the list; -1
        // means the skill is not learned, which the learn red points test for.
        List<SMDWarPetSkillData> datas = null;

        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == guid)
            {
                datas = m_lstWarPet[i].WarPetSkillData;
            }
        }

        if (datas != null)
        {
            for (int i = 0; i < datas.Count; ++i)
            {
                if (datas[i].SkillTabId == skillId)
                {
                    return datas[i].Level;
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// 通过guid和位置查找技能level
    /// </summary>
    /// <param name="guid"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    public int GetWarPetSkillLevelByIndex(long guid, int index)
    {

        // Looks up by slot (Component), not by skill id. For the shown pet the talent bonus is
        // added: Level 3 plus TalentAddLevel 2 returns 5, while any other pet returns 3. This
        // reads MainPlayer, which must exist.
        List<SMDWarPetSkillData> datas = null;

        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == guid)
            {
                datas = m_lstWarPet[i].WarPetSkillData;
            }
        }

        if (datas != null)
        {
            for (int i = 0; i < datas.Count; ++i)
            {
                if (datas[i].Component == index)
                {
                    if (ObjManager.GetInstance().MainPlayer.ShowWarPetId == guid)
                    {
                        return datas[i].Level + datas[i].TalentAddLevel;
                    }
                    return datas[i].Level;
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// 通过guid和位置查找技能TabId
    /// </summary>
    /// <param name="guid"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    public int GetWarPetSkillTabIdByIndex(long guid, int index)
    {
        // Template id of the skill in the given slot, or -1 when the slot is empty or the pet is
        // unknown.
        List<SMDWarPetSkillData> datas = null;

        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == guid)
            {
                datas = m_lstWarPet[i].WarPetSkillData;
            }
        }

        if (datas != null)
        {
            for (int i = 0; i < datas.Count; ++i)
            {
                if (datas[i].Component == index)
                {
                    return datas[i].SkillTabId;
                }
            }
        }

        return -1;
    }


    /// <summary>
    /// 是否拥有技能书
    /// </summary>
    /// <param name="skillId"></param>
    /// <returns></returns>
    public bool HaveSkillBook(int skillId)
    {
        // Reads the level-1 row (skillId * 1000 + 1). Each cost item with id >= 0 and count > 0
        // must be present at least once; the full count is not checked here.
        Tab_WarPetSkillLevelUp vCostItem = DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(skillId * 1000 + 1);

        if (vCostItem == null)
        {
            return false;
        }

        for (int i = 0; i < vCostItem.CostItemIdList.Count; ++i)
        {
            int itemId = vCostItem.CostItemIdList[i];
            int itemNum = vCostItem.CostItemNumList[i];
            if (itemId >= 0 && itemNum > 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId) < 1)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 得到天赋类型
    /// </summary>
    /// <param name="guid"></param>
    /// <returns></returns>
    public List<SMDWarPetTalentData> GetTianFuList(long guid)
    {
        // Returns the pet's live talent list, or null for an unknown Guid.
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == guid)
            {
                return m_lstWarPet[i].WarPetTalentData;
            }
        }

        return null;
    }

    /// <summary>
    /// Stores the caller's list reference on every pet with that Guid.
    /// </summary>
    public void SetTianFuDatas(long guid, List<SMDWarPetTalentData> data)
    {
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (m_lstWarPet[i].Guid == guid)
            {
                m_lstWarPet[i].WarPetTalentData = data;
            }
        }
    }

    /// <summary>
    /// Builds a new list each call, leaving out guid, curSelectId and the main player's shown pet;
    /// the default curSelectId of 0 excludes nothing for real pet Guids above 0.
    /// </summary>
    public List<SMDWarPetData> GetChuanChengWarPetSeletList(long guid, long curSelectId = 0)
    {
        List<SMDWarPetData> datas = new List<SMDWarPetData>();
        for (int i = 0; i < m_lstWarPet.Count; i++)
        {
            if (m_lstWarPet[i].Guid != curSelectId && m_lstWarPet[i].Guid != guid 
                && m_lstWarPet[i].Guid != ObjManager.GetInstance().MainPlayer.ShowWarPetId)
            {
                datas.Add(m_lstWarPet[i]);
            }
        }
        return datas;
    }

    /// <summary>
    /// Orders pets that are owned by template ahead of those that are not, then by higher Quality,
    /// higher owned Level, then higher TabId. Example: qualities 5 and 3 return 3 - 5 = -2, so x
    /// sorts first.
    /// </summary>
    public int CompareUnlockUnit3(SMDWarPetData x, SMDWarPetData y)
    {
        SMDWarPetData dataX = GetWarPetUnitByTabId(x.TabId);

        if (dataX == null)
        {
            return 1;
        }

        SMDWarPetData dataY = GetWarPetUnitByTabId(y.TabId);

        if (dataY == null)
        {
            return -1;
        }

        Tab_WarPetBase vDataX = DataInstance<Tab_WarPetBase>.Instance.GetDataById(x.TabId);
        Tab_WarPetBase vDataY = DataInstance<Tab_WarPetBase>.Instance.GetDataById(y.TabId);

        if (vDataX.Quality != vDataY.Quality)
        {
            return vDataY.Quality - vDataX.Quality;
        }

        if (dataX.Level != dataY.Level)
        {
            return dataY.Level - dataX.Level;
        }

        return y.TabId - x.TabId;
    }
    /// <summary>
    /// Descending Quality: x with 5 and y with 3 return -2, so x comes first.
    /// </summary>
    public int CompareUnlockUnit2(Tab_WarPetBase x, Tab_WarPetBase y)
    {
        return y.Quality - x.Quality;
    }
    /// <summary>
    /// Only clears the list, because the list is the shared m_ShowItemList and not a pooled one.
    /// </summary>
    public void RecycleDItemLst(List<CItem> vLst)
    {
        vLst.Clear();
    }
    private List<CItem> m_ShowItemList;

    /// <summary>
    /// Rebuilds the same cached list on every call from backpack items that have a
    /// Tab_WarPetItemDecompose row, so a result held from an earlier call changes with the next
    /// call.
    /// </summary>
    public List<CItem> GetDecomposeItemList()
    {
        if (m_ShowItemList == null)
        {
            m_ShowItemList = new List<CItem>();
        }
        m_ShowItemList.Clear();

        var vItems = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        if (null != vItems)
        {
            for (int i = 0; i < vItems.Count; i++)
            {
                if (null != DataInstance<Tab_WarPetItemDecompose>.Instance.GetDataById(vItems[i].ItemId))
                {
                    m_ShowItemList.Add(vItems[i]);
                }
            }
        }
        return m_ShowItemList;
    }

    /// <summary>
    /// True if any decomposable item's row has Type equal to 4; the shared list is cleared before
    /// returning.
    /// </summary>
    public bool HasWarPetJingYanDan()
    {
        List<CItem> vItemList = GetDecomposeItemList();
        bool vSign = false;
        for (int i = 0; i < vItemList.Count; i++)
        {
            var vTab = DataInstance<Tab_WarPetItemDecompose>.Instance.GetDataById(vItemList[i].ItemId);
            if (vTab != null && vTab.Type == 4)
            {
                vSign = true;
                break;
            }
        }
        this.RecycleDItemLst(vItemList);

        return vSign;
    }
    public void SortFenJieItem(List<CItem> vList)
    {
        // Sorts in place with the private comparer below.
        vList.Sort(delegate (CItem x, CItem y)
        {
            return SortFenJieItem(x, y);
        });
    }
    /// <summary>
    /// Higher decompose Type first, then higher item quality; both items must have a decompose row
    /// because the rows are dereferenced.
    /// </summary>
    private int SortFenJieItem(CItem tab_1, CItem tab_2)
    {
        Tab_WarPetItemDecompose vDecompose = DataInstance<Tab_WarPetItemDecompose>.Instance.GetDataById(tab_1.ItemId);
        Tab_WarPetItemDecompose vDecompose1 = DataInstance<Tab_WarPetItemDecompose>.Instance.GetDataById(tab_2.ItemId);

        if (vDecompose.Type != vDecompose1.Type)
        {
            return vDecompose1.Type - vDecompose.Type;
        }

        return tab_2.GetCommonItemTab.Quality - tab_1.GetCommonItemTab.Quality;
    }

    /// <summary>
    /// True when any control's item has quality 4 or above.
    /// </summary>
    public bool HaveGoodQuality(List<UIItemCtrl> vList)
    {
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i].Item.GetQuality() >= 4)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Collects items of quality 4 or above, then for each of the first ten writes "[url=1_" and
    /// the id, the name color, the name in brackets, ColorEnd, "[/url]", then Green, "*", the count
    /// and ColorEnd. Reaching the eleventh appends dictionary string 60000001 and stops.
    /// </summary>
    public string GetGoodItem(List<UIItemCtrl> vList)
    {
        List<int> ListHighItemID = new List<int>();
        List<int> ListHighItemNum = new List<int>();
        for (int i = 0; i < vList.Count; i++)
        {
            if (vList[i].Item.GetQuality() >= 4)
            {
                ListHighItemID.Add(vList[i].Item.ItemId);
                ListHighItemNum.Add(vList[i].Item.ItemCount);
            }
        }
        string NameColor = "";
        // The builder is pooled, so ToString has to run before Recycle hands it back.
        StringBuilder vSB = MyStrBuilder.Get();
        for (int i = 0; i < ListHighItemID.Count; i++)
        {
            Tab_CommonItem vTab = DataInstance<Tab_CommonItem>.Instance.GetDataById(ListHighItemID[i]);
            if (vTab != null)
            {
                NameColor = Utils.GetFellowNameColor(vTab.Quality);
                // i counts entries of the high-quality list, so ids without a Tab_CommonItem row
                // still use up one of the ten positions.
                if (i < 10)
                {
                    vSB.Append("[url=1_");
                    vSB.Append(ListHighItemID[i]);
                    vSB.Append("]");
                    vSB.Append(NameColor);
                    vSB.Append("[");
                    vSB.Append(vTab.Name);
                    vSB.Append("]");
                    vSB.Append(ColorEnd);
                    vSB.Append("[/url]");
                    vSB.Append(Green);
                    vSB.Append("*");
                    vSB.Append(ListHighItemNum[i]);
                    vSB.Append(ColorEnd);
                }
                else
                {
                    vSB.Append(DataInstance<Tab_StrDictionary>.Instance.GetDataById(60000001).StrDictionary);
                    break;
                }
            }
        }

        string vStr = vSB.ToString();
        MyStrBuilder.Recycle(vSB);
        return vStr;
    }

    /// <summary>
    /// Skill ids are sorted into lists used later by the learn checks.
    /// </summary>
    private void InitActiveSkillList()
    {
        List<Tab_WarPetSkill> listData = DataInstance<Tab_WarPetSkill>.Instance.ListData;

        for (int i = 0; i < listData.Count; i++)
        {
            if (listData[i].Type == 1)
            {
                activeSkillIds.Add(listData[i].ID);
            }
            else
            {
                passiveSkillIds.Add(listData[i].ID);
            }
        }
    }

    /// <summary>
    /// True when any active skill's learn row (id * 1000 + 1) is affordable and the shown pet has
    /// not learned that skill, meaning its level lookup returns -1.
    /// </summary>
    public bool CanShowLearnActiveSkiiRedPoint()
    {
        if (activeSkillIds == null)
        {
            return false;
        }

        for (int i = 0; i < activeSkillIds.Count; i++)
        {

            Tab_WarPetSkillLevelUp vLevelUp = DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(activeSkillIds[i] * 1000 + 1);
            if(IsEnoughLevelUpSkillCostItem(vLevelUp) && GetWarPetSkillLevelBySkillId(ObjManager.GetInstance().MainPlayer.ShowWarPetId, activeSkillIds[i]) == -1)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same as the active check, but over passive skill ids.
    /// </summary>
    public bool CanShowLearnPassiveSkiiRedPoint()
    {
        if (passiveSkillIds == null)
        {
            return false;
        }

        for (int i = 0; i < passiveSkillIds.Count; i++)
        {
            Tab_WarPetSkillLevelUp vLevelUp = DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(passiveSkillIds[i] * 1000 + 1);
            if(IsEnoughLevelUpSkillCostItem(vLevelUp) && GetWarPetSkillLevelBySkillId(ObjManager.GetInstance().MainPlayer.ShowWarPetId, passiveSkillIds[i]) == -1)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Slot i must hold a skill with a Tab_WarPetSkill row, because vSkill is used without a null
    /// test. Example: level 4 of skill 20 below MaxLevel reads row 20005.
    /// </summary>
    public bool CanShowLevelUpSkillRedPoint(int i)
    {
        int vLevel = GetWarPetSkillLevelByIndex(ObjManager.GetInstance().MainPlayer.ShowWarPetId, i);

        int vSkillTabId = GetWarPetSkillTabIdByIndex(ObjManager.GetInstance().MainPlayer.ShowWarPetId, i);

        Tab_WarPetSkill vSkill = DataInstance<Tab_WarPetSkill>.Instance.GetDataById(vSkillTabId);
        if (vLevel >= vSkill.MaxLevel)
        {
            return false;
        }

        Tab_WarPetSkillLevelUp vLevelUp = DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(vSkillTabId * 1000 + 1 + vLevel);

        if (IsEnoughLevelUpSkillCostItem(vLevelUp))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// A null row gives false; otherwise every cost with id &gt;= 0 and count &gt;= 0 must be met,
    /// and an empty cost list gives true.
    /// </summary>
    public bool IsEnoughLevelUpSkillCostItem(Tab_WarPetSkillLevelUp vLevelUp)
    {
        if (vLevelUp == null)
        {
            return false;
        }

        for (int i = 0; i < vLevelUp.CostItemIdList.Count; ++i)
        {
            int itemId = vLevelUp.CostItemIdList[i];
            // CostItemNumList is indexed in step with CostItemIdList, so it must be at least as
            // long.
            int itemNum = vLevelUp.CostItemNumList[i];

            if (itemId >= 0 && itemNum >= 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId) < itemNum)
            {
                return false;
            }
        }

        return true;
    }

    public bool CanShowRedPointOfShowWarPetLearnSkill()
    {
        if (ObjManager.GetInstance().MainPlayer == null) return false;
        long vGuid = ObjManager.GetInstance().MainPlayer.ShowWarPetId;
        if (vGuid <= 0) return false;
        // The shown pet must be owned: a null skill list would throw at Count below.
        List<SMDWarPetSkillData> m_petSkillData = GetWarPetSkillData(vGuid);
        List<Tab_WarPetSkillLimit> listLimit = DataInstance<Tab_WarPetSkillLimit>.Instance.ListData;

        // Six slots are checked. Slots with an index below the skill count go to learn or level-up
        // checks by Component; slot 0 uses the active pool. Higher slots only count once the pet
        // level reaches listLimit[i].LimitLevel, so Tab_WarPetSkillLimit needs six rows.
        for (int i = 0; i < 6; ++i)
        {
            if (i < m_petSkillData.Count)
            {
                if (GetWarPetSkillLevelByIndex(vGuid, i) == -1)
                {
                    if (i == 0)
                    {
                        if (CanShowLearnActiveSkiiRedPoint())
                        {
                            return true;
                        }
                    }
                    else if (CanShowLearnPassiveSkiiRedPoint())
                    {
                        return true;
                    }
                }
                else
                {
                    if (CanShowLevelUpSkillRedPoint(i))
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (GetWarPetLevelByGuid(vGuid) >= listLimit[i].LimitLevel)
                {
                    if (CanShowLearnPassiveSkiiRedPoint())
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Replaces the tactical data reference without touching CurTacticalExp.
    /// </summary>
    public void InitPetTacticalData(SMDWarPetArrayData warPetBaseData)
    {
        m_TacticalData = warPetBaseData;
    }

    /// <summary>
    /// Needs m_TacticalData to be set already; the caller's list becomes the slot list itself.
    /// </summary>
    public void UpdatePetTacticalData(List<long> data)
    {
        m_TacticalData.warPetArrayList = data;
    }

    public void InitPetTacticalLevel(int level)
    {
        m_TacticalData.warPetArrayLevel = level;
    }

    /// <summary>
    /// Returns the live slot list, or null before any tactical data is loaded.
    /// </summary>
    public List<long> GetWarPetTacticalStateData()
    {
        if (m_TacticalData != null)
        {
            return m_TacticalData.warPetArrayList;
        }
        return null;
    }

    /// <summary>
    /// Only entries above 0 count as pet Guids; 0 appears as the empty-slot value in
    /// CanShowTacticalTabRedPoint, and -1 is the value CanShowTacticalItemUnLockRedPoint tests for.
    /// </summary>
    public bool InInTactical(long guid)
    {
        if (m_TacticalData == null)
        {
            return false;
        }
        for (int i = 0; i < m_TacticalData.warPetArrayList.Count; i++)
        {
            if (m_TacticalData.warPetArrayList[i] > 0 && guid == m_TacticalData.warPetArrayList[i])
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only clears the list; the list object is the shared notInts field and stays allocated.
    /// </summary>
    public void RecycleTacticallLst(List<long> notInts)
    {
        notInts.Clear();
    }

    /// <summary>
    /// Both lists come from MyListPool once and are kept; GetNotTacticalList returns notInts
    /// itself, so each call overwrites the previous result.
    /// </summary>
    private List<long> notInts;
    private List<long> alreadyList;

    public List<long> GetNotTacticalList()
    {
        if(notInts == null)
        {
            notInts = MyListPool<long>.Get();
        }

        if (alreadyList == null)
        {
            alreadyList = MyListPool<long>.Get();
        }

        notInts.Clear();
        alreadyList.Clear();

        // Gathers the Guids already placed in the array so the next loop can exclude them.
        for (int i = 0; i < m_TacticalData.warPetArrayList.Count; ++i)
        {
            if (m_TacticalData.warPetArrayList[i] > 0)
            {
                alreadyList.Add(m_TacticalData.warPetArrayList[i]);
            }
        }

        // Example: owned pets A, B and C, with A shown and the array [B, 0, -1], leave notInts as
        // [C]. MainPlayer must be non-null here.
        for (int i = 0; i < m_lstWarPet.Count; ++i)
        {
            if (ObjManager.GetInstance().MainPlayer.ShowWarPetId != m_lstWarPet[i].Guid && !alreadyList.Contains(m_lstWarPet[i].Guid))
            {
                notInts.Add(m_lstWarPet[i].Guid);
            }
        }

        // alreadyList is only scratch space, so it is emptied before returning.
        alreadyList.Clear();

        return notInts;
    }
    /// <summary>
    /// 充能道具是否达到解锁条件
    /// </summary>
    /// <returns></returns>
    public bool CanShowTacticalItemUnLockRedPoint()
    {
        // Reads slot index 1 directly, so the array list must hold at least two entries; the item
        // id and count are table constants.
        if (m_TacticalData != null
            && m_TacticalData.warPetArrayList[1] == -1 
            && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(109200006) >= 2)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// 充能道具是否有战宠
    /// </summary>
    /// <returns></returns>
    public bool CanShowTacticalItemTabRedPoint()
    {
        // m_TacticalData must be set; for each slot equal to 0 it recomputes the pet list through
        // CanShowTacticalItemRedPoint.
        for (int i = 0; i < m_TacticalData.warPetArrayList.Count; i++)
        {
            if (m_TacticalData.warPetArrayList[i] == 0 && CanShowTacticalItemRedPoint())
            {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// 充能道具能否使用
    /// </summary>
    /// <returns></returns>
    public bool CanShowTacticalItemRedPoint()
    {
        // True when any Guid in the not-placed list differs from the shown pet; the shared list is
        // cleared before returning.
        bool vSign = false;
        List<long> notInts = GetNotTacticalList();

        for (int i = 0; i < notInts.Count; ++i)
        {
            if (notInts[i] == ObjManager.GetInstance().MainPlayer.ShowWarPetId)
            {
                continue;
            }
            vSign = true;
            break;
        }
        RecycleTacticallLst(notInts);
        return vSign;
    }

    public bool CanShowTacticalTabRedPoint()
    {
        // Only runs once a shown pet exists and tactical data is loaded; the list is computed at
        // the first empty slot.
        if (ObjManager.GetInstance().MainPlayer != null && ObjManager.GetInstance().MainPlayer.ShowWarPetId > 0 && m_TacticalData != null)
        {
            for (int i = 0; i < m_TacticalData.warPetArrayList.Count; i++)
            {
                if (m_TacticalData.warPetArrayList[i] == 0)
                {
                    List<long> notInts = GetNotTacticalList();
                    // When the list is empty there is nothing to clear, so recycling is needed
                    // only on the true path.
                    if (notInts.Count > 0)
                    {
                        RecycleTacticallLst(notInts);
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Throws if no tactical data has been loaded yet.
    /// </summary>
    public int GetTacticalLevel()
    {
        return m_TacticalData.warPetArrayLevel;
    }

    /// <summary>
    /// 提升战术技能消耗
    /// </summary>
    /// <returns></returns>
    public bool CanShowTacticalLevelUpRedPoint()
    {
        // The technique level is used directly as the row id. The red point needs a level below
        // the table's row count, a current row with non-zero PetExp, and at least five of item
        // 109200004.
        if (m_TacticalData != null 
            && m_TacticalData.warPetArrayLevel < DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.ListData.Count
            && DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.GetDataById(m_TacticalData.warPetArrayLevel).PetExp != 0
            && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(109200004) >= 5)
        {
            return true;
        }

        return false;
    }

    public bool CanShowTacticalJinJieRedPoint()
    {
        // Short-circuit: the cost check runs only after data is loaded and the level is below the
        // table's row count.
        return m_TacticalData != null 
            && m_TacticalData.warPetArrayLevel < DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.ListData.Count 
            && this.IsEnoughTacticalJinJieCost();
    }
    /// <summary>
    /// 战术进阶道具是否满足
    /// </summary>
    /// <returns></returns>
    public bool IsEnoughTacticalJinJieCost()
    {
        // Example: UnLockItem 5001 needing 3 with 2 in the bag returns false. An id of 0 or below
        // skips that item, and a row with both ids negative returns false.
        Tab_WarPetArrayTechniqueLevelUp vData = DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.GetDataById(m_TacticalData.warPetArrayLevel);

        if (vData == null)
        {
            return false;
        }

        if (vData.UnLockItem < 0 && vData.UnLockItemSec < 0)
        {
            return false;
        }

        if (vData.UnLockItem > 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vData.UnLockItem) < vData.UnLockItemNum )
        {
            return false;
        }

        if (vData.UnLockItemSec > 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vData.UnLockItemSec) < vData.UnLockItemNumSec)
        {
            return false;
        }

        return true;
    }

    #region 战宠 装备 小红点
    /// <summary>
    /// 检查战宠养成主页签红点
    /// </summary>
    public bool CheckCombatPetLevelUpRedPoint()
    {
        // The || stops at the first true check, so later checks, including the list-clearing
        // HasWarPetJingYanDan, may not run.
        return this.WarPetLevelUpTabsCanShowRedPoint() || this.HasWarPetJingYanDan() || this.CanUnLockWarPet();
    }

    /// <summary>
    /// 检查战宠装备主页签红点
    /// </summary>
    public bool CheckCombatPetEquipRedPoint()
    {
        // Bag, strengthen and star-upgrade checks are joined by ||, so it stops at the first true
        // one.
        return this.CanShowWarPetEquipBagRedPoint() || this.CanShowWarPetEquipStrengthenRedPoint() || this.CanShowWarPetEquipStarUpgradeRedPoint();
    }

    /// <summary>
    /// 战宠技能主页签红点
    /// </summary> 
    public bool CheckCombatPetSkillRedPoint()
    {
        // Level-up of the shown pet's skills first, then learn or level-up per slot.
        return WarPetSkillTabsCanShowRedPoint() || this.CanShowRedPointOfShowWarPetLearnSkill();
    }

    /// <summary>
    /// 战宠战术主页签
    /// </summary>
    public bool CheckCombatPetTacticalRedPoint()
    {
        // Each check reads m_TacticalData; CanShowTacticalItemTabRedPoint dereferences it without
        // a null test, so the tab needs loaded data.
        return this.CanShowTacticalTabRedPoint() || this.CanShowTacticalItemTabRedPoint() || this.CanShowTacticalLevelUpRedPoint()
            || this.CanShowTacticalJinJieRedPoint() || this.CanShowTacticalItemUnLockRedPoint();
    }


    public bool CanShowWarPetEquipBagRedPoint(bool NeedSort = true)
    {
        // Starts at 1 for the shown pet and adds one per array entry >= 0. Example: [B, 0, -1]
        // gives 3, so only the first three pets of the sorted order are checked.
        var maxCount = 1; // 最大可放置数量
        var treLst = this.GetWarPetTacticalStateData();
        bool IsShow = false;
        if (treLst != null && ObjManager.GetInstance().MainPlayer != null)
        {
            for (var i = 0; i < treLst.Count; i++) //战术数量
            {
                if (treLst[i] >= 0)
                    maxCount++;
            }
            // The list comes from MyListPool and is returned through RecycleSMDWarPetData below;
            // NeedSort false keeps list order within each group.
            List<SMDWarPetData> lstWarPet = SortingWarPetItem(NeedSort);
            for (var i = 0; i < lstWarPet.Count; i++)
            {
                if (i < maxCount && CanTargetWarPetEquip(lstWarPet[i].Guid))
                {
                    IsShow = true;
                    break;
                }
            }
            RecycleSMDWarPetData(lstWarPet);
        }
        return IsShow;
    }

    /// <summary>
    /// First, a pet with fewer than five items gets a red point when some slot 1 to 5 is empty and
    /// the bag holds an item for that slot. Second, for each bag item it finds the equipped item
    /// whose table Component matches and compares their combat power.
    /// </summary>
    public bool CanTargetWarPetEquip(long guid)
    {
        SMDWarPetData data = GetWarPetUnitByGuid(guid);
        if (data != null)
        {
            //如果没满5个装备直接显示红点
            if (data.EquipedList.Count < 5)
            {
                //寻找相同位置的装备
                for (int i = 1; i <= 5; ++i)
                {
                    //寻找战宠是不有该位置的装备
                    if (!this.CurWatPetEquipedIsContainTargetComponent(data, i))
                    {
                        //背包是否有该位置的装备
                        for (int y = 0; y < this.BagEquipList.Count; ++y)
                        {
                            if (this.BagEquipList[y].Component == i)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            //背包中有战力更高的同位置装备时显示替换红点
            for (int y = 0; y < this.BagEquipList.Count; ++y)
            {
                SMDWarPetEquipData curEquip = null;
                Tab_WarPetEquip curEquipTab = null;
                for (int i = 0; i < data.EquipedList.Count; ++i)
                {
                    curEquipTab = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(data.EquipedList[i].TabId);
                    if (curEquipTab != null && curEquipTab.Component == this.BagEquipList[y].Component)
                    {
                        curEquip = data.EquipedList[i];
                        break;
                    }
                }

                // GetEquipCombat gives 0 for a null or unknown item, so the bag item must score
                // strictly higher to trigger.
                if (curEquip != null && curEquip.Guid != data.Guid && this.GetEquipCombat(curEquip) < this.GetEquipCombat(this.BagEquipList[y]))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Hands the list back to the pool; the caller must not use it afterwards.
    /// </summary>
    public void RecycleSMDWarPetData(List<SMDWarPetData> vLst)
    {
        MyListPool<SMDWarPetData>.Recycle(vLst);
    }

    /// <summary>
    /// Splits pets into the shown pet, pets in the tactical array and the rest, then orders them as
    /// shown, tactical, rest. Example: shown A, tactical C and B, rest D gives [A, C, B, D] before
    /// sorting within groups. MainPlayer must be non-null.
    /// </summary>
    private List<SMDWarPetData> SortingWarPetItem(bool NeedSort = true)
    {
        List<SMDWarPetData> sortingList = MyListPool<SMDWarPetData>.Get();
        SMDWarPetData showData = null;
        List<SMDWarPetData> fightLst = MyListPool<SMDWarPetData>.Get();
        for (int i = 0; i < this.WarPetList.Count; i++)
        {
            if (this.WarPetList[i].Guid == ObjManager.GetInstance().MainPlayer.ShowWarPetId) //放置战宠的放到list的第一位
                showData = this.WarPetList[i];
            else if (this.InInTactical(this.WarPetList[i].Guid))
                fightLst.Add(this.WarPetList[i]);
            else
                sortingList.Add(this.WarPetList[i]);
        }

        if (NeedSort)
        {
            fightLst.Sort(CompareUnlockUnit);
            sortingList.Sort(CompareUnlockUnit);
        }

        if (showData != null)
        {
            sortingList.Insert(0, showData);
            if (fightLst.Count > 0)
            {
                for (int i = 0; i < fightLst.Count; i++)
                {
                    sortingList.Insert(i + 1, fightLst[i]);
                }
            }
        }
        else
        {
            if (fightLst.Count > 0)
            {
                for (int i = 0; i < fightLst.Count; i++)
                {
                    sortingList.Insert(i, fightLst[i]);
                }
            }
        }
        // fightLst is only a staging list, so it goes back to the pool once its items are copied.
        MyListPool<SMDWarPetData>.Recycle(fightLst);

        return sortingList;
    }

    /// <summary>
    /// Higher level first, then higher Quality, then higher template ID; both templates must have
    /// Tab_WarPetBase rows.
    /// </summary>
    public int CompareUnlockUnit(SMDWarPetData x, SMDWarPetData y)
    {
        Tab_WarPetBase vDataX = DataInstance<Tab_WarPetBase>.Instance.GetDataById(x.TabId);
        Tab_WarPetBase vDataY = DataInstance<Tab_WarPetBase>.Instance.GetDataById(y.TabId);

        int xLevel = this.GetWarPetLevelByGuid(x.Guid);
        int yLevel = this.GetWarPetLevelByGuid(y.Guid);
        if (xLevel != yLevel)
        {
            return yLevel - xLevel;
        }

        if (vDataX.Quality != vDataY.Quality)
        {
            return vDataY.Quality - vDataX.Quality;
        }

        return vDataY.ID - vDataX.ID;
    }



    /// <summary>
    /// Matches on the equipped item's own Component field, while the replacement check in
    /// CanTargetWarPetEquip reads Component from the equip table.
    /// </summary>
    private bool CurWatPetEquipedIsContainTargetComponent(SMDWarPetData data, int targetComponent)
    {
        for (int i = 0; i < data.EquipedList.Count; ++i)
        {
            if (data.EquipedList[i].Component == targetComponent)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 是否显示红点
    /// </summary>
    /// <returns></returns>
    public bool CanShowWarPetEquipStrengthenRedPoint()
    {
        // Next strengthen row is Component * 1000 + level + 1. Example: slot 2 at level 4 reads
        // row 2005, and the red point shows when the strengthen score reaches its CostExp. A
        // missing row means no further level.
        for (int i = 0; i < this.WarPetList.Count; ++i)
        {
            for (int j = 0; j < this.WarPetList[i].EquipedList.Count; ++j)
            {
                Tab_WarPetEquipLevelUp vLevelUp = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById(this.WarPetList[i].EquipedList[j].Component * 1000 + this.WarPetList[i].EquipedList[j].StrengthenLevel + 1);

                if (vLevelUp != null && this.m_equipStrengthenScore >= vLevelUp.CostExp)
                {
                    return true;
                }
            }
        }

        return false;

    }

    /// <summary>
    /// 是否显示红点
    /// </summary>
    /// <returns></returns>
    public bool CanShowWarPetEquipStarUpgradeRedPoint()
    {
        // Next star row is Component * 1000 + StarLevel + 1; it also needs the equip's MaxStar
        // above the current star and affordable costs.
        for (int i = 0; i < this.WarPetList.Count; ++i)
        {
            for (int j = 0; j < this.WarPetList[i].EquipedList.Count; ++j)
            {
                Tab_WarPetEquipStarLevelUp starUp = DataInstance<Tab_WarPetEquipStarLevelUp>.Instance.GetDataById(this.WarPetList[i].EquipedList[j].Component * 1000 + this.WarPetList[i].EquipedList[j].StarLevel + 1);

                if (starUp != null)
                {
                    Tab_WarPetEquip equipTab = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(this.WarPetList[i].EquipedList[j].TabId);

                    if (equipTab != null && this.IsEnoughEquipStarUpgradeCost(starUp) && this.WarPetList[i].EquipedList[j].StarLevel < equipTab.MaxStar)
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 战宠装备升星材料是否足够
    /// </summary>
    /// <returns></returns>
    public bool IsEnoughEquipStarUpgradeCost(Tab_WarPetEquipStarLevelUp data)
    {
        // Checks exactly the first three cost entries, so both lists need at least three; an id of
        // 0 or below is skipped.
        if (data == null)
        {
            return false;
        }

        if (data.CostItemIdList[0] > 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.CostItemIdList[0]) < data.CostItemNumList[0])
        {
            return false;
        }
        if (data.CostItemIdList[1] > 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.CostItemIdList[1]) < data.CostItemNumList[1])
        {
            return false;
        }
        if (data.CostItemIdList[2] > 0 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(data.CostItemIdList[2]) < data.CostItemNumList[2])
        {
            return false;
        }
        return true;
    }

    #endregion

    /// <summary>
    /// Appends to the bag list without a duplicate check.
    /// </summary>
    public void AddWarPetEquipData(SMDWarPetEquipData data)
    {
        this.m_bagEquipList.Add(data);
    }

    /// <summary>
	/// 获取道具的战力
	/// </summary>
	/// <param name="vItem"></param>
	/// <returns></returns>
	public int GetEquipCombat(SMDWarPetEquipData vItem)
    {
        // Sums value times the attribute's Ratio over base attributes, then the strengthen row and
        // star row at their current levels. Example: base 100 × 1.5 plus strengthen 20 × 2 gives
        // 190. Rows for a level above 0 must exist, since they are not null-checked.
        if (vItem == null)
        {
            return 0;
        }

        Tab_WarPetEquip vTab = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(vItem.TabId);

        if (vTab == null)
        {
            return 0;
        }

        float vPower = 0;

        for (int i = 0; i < vTab.AttrIdList.Count; i++)
        {
            var attrId = vTab.AttrIdList[i];
            if (attrId >= 0)
            {
                //固定属性
                vPower += vTab.AttrValueList[i] * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrId).Ratio;
            }
        }

        if (vItem.StrengthenLevel > 0) //装备已强化 强化属性加入
        {
            Tab_WarPetEquipLevelUp vLevelUP = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById(vItem.Component * 1000 + vItem.StrengthenLevel);
            for (int i = 0; i < vLevelUP.AttrIdList.Count; i++)
            {
                var attrId = vLevelUP.AttrIdList[i];
                if (attrId >= 0)
                {
                    //强化属性
                    vPower += vLevelUP.AttrValList[i] * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrId).Ratio;
                }

            }
        }

        if (vItem.StarLevel > 0)
        {
            Tab_WarPetEquipStarLevelUp vStar = DataInstance<Tab_WarPetEquipStarLevelUp>.Instance.GetDataById(vItem.Component * 1000 + vItem.StarLevel);

            for (int i = 0; i < vStar.AttrIdList.Count; i++)
            {
                var attrId = vStar.AttrIdList[i];
                if (attrId >= 0)
                {
                    //升星属性
                    vPower += vStar.AttrValList[i] * DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrId).Ratio;
                }
            }
        }

        // Convert.ToInt32 rounds the float to the nearest integer, ties to even, rather than
        // truncating.
        return System.Convert.ToInt32(vPower);
    }

    /// <summary>
    /// Currency type 45 is scaled by integer division. Example: 2,345,678 is at least 10^6 and is
    /// divided by 10^4, giving 234 in the Wan format; 250,000,000 gives 2 in the Yi format; 999,999
    /// or any negative value prints raw.
    /// </summary>
    public string SetMoneyCount()
    {
        long vMoneyCount = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(45);

        if (vMoneyCount / 10000000000000000 > 0)
        {
            vMoneyCount = vMoneyCount / 10000000000000000;
            return string.Format(Utils.YiYi, vMoneyCount);
        }
        if (vMoneyCount / 1000000000000 > 0)
        {
            vMoneyCount = vMoneyCount / 1000000000000;
            return string.Format(Utils.WanYi, vMoneyCount);
        }
        else if (vMoneyCount / 100000000 > 0)
        {
            vMoneyCount = vMoneyCount / 100000000;
            return string.Format(Utils.Yi, vMoneyCount);
        }
        else if (vMoneyCount / 1000000 > 0)
        {
            vMoneyCount = vMoneyCount / 10000;
            return string.Format(Utils.Wan, vMoneyCount);
        }

        return vMoneyCount.ToString();
    }


    /// <summary>
    /// Live list behind RongLianItemID; filled by AddWarPetLianData and emptied by
    /// ClearRongLianData.
    /// </summary>
    private List<int> m_lstRongLianItemID;
    public List<int> RongLianItemID
    {
        get { return m_lstRongLianItemID; }

    }

    /// <summary>
    /// Appends ids, keeping duplicates, and raises UpdateRongLianData.
    /// </summary>
    public void AddWarPetLianData(List<int> ID)
    {
        UpdateRongLianData = true;
        m_lstRongLianItemID.AddRange(ID);
    }

    /// <summary>
    /// Empties the list but leaves UpdateRongLianData as it is.
    /// </summary>
    public void ClearRongLianData()
    {
        m_lstRongLianItemID.Clear();
    }
}
