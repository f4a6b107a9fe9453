/*
 * Keeps the client-side state of the player's mounts (called pets here): level and experience, a
 * bit array of unlocked mount ids, learned battle skills, expiry times and star levels, plus a
 * sorted list of ShengLing units. State is filled either by Init() as a fresh default or by
 * Init(SMDPetData) from a server record. Setter and update methods then keep it current as results
 * arrive. Query methods combine this state with DataInstance table rows and backpack item counts
 * to decide whether upgrades are possible and whether red-point hints show. Static helpers handle
 * ShengLing star and tier arithmetic, copy-scene selection, and batch soul-stone requests guarded
 * by a use counter shared across all instances.
 */
using Shark;
using System;
using System.Collections.Generic;

namespace Games.Pet
{
    // 坐骑
    public class PetData
    {
        /// <summary>
        /// Public and also written through SetLevel, so the level can change without any other
        /// field being touched.
        /// </summary>
        public int m_Level;
        int m_Exp;
        /// <summary>
        /// Holds -1 until SetPetMount records the most recently unlocked mount id; this class only
        /// writes it.
        /// </summary>
        public int m_NewMountId = -1;

        /// <summary>
        /// Bit flags indexed by mount id, where a set bit means the mount is unlocked. Stays null
        /// until one of the Init overloads runs, and IsActiveMount treats null as nothing unlocked.
        /// </summary>
        byte[] m_Mount;
        int m_SelMountIdx;
        /// <summary>
        /// One entry per learned battle skill. Level 0 means learned at base level, and an absent
        /// id is reported as -1 by GetPetSkillLevel, which every "is learned" check here relies on.
        /// </summary>
        List<SMDPetSkillData> m_SkillList;
        List<SMDPetExpireData> m_ExpireData;
        List<SMDPetStarData> m_PetStarData;
        bool m_bNotic;
        bool m_bindYNotic;
        /// <summary>
        /// Collects skill ids added by Init() and AddNewPetSkill. Init(SMDPetData) empties it, and
        /// UnLockSkillList hands out this same list object.
        /// </summary>
        List<int> m_UnLockSkillList;
        bool m_bIsFirstClick;
        //缓存技能对应的坐骑ID
        Dictionary<int, Tab_PetMount> petMountSkill;
        //圣灵洗炼解锁列表
        List<SMDShengLingUnit> m_ShengLingList = new List<SMDShengLingUnit>();
        /// <summary>
        /// Keyed by enSoulItemIndex group (HuiFu, SanSheng, WuMo), each holding three active flags.
        /// CanPlaySkillEffect compares new table flags against it to detect changes.
        /// </summary>
        Dictionary<int, List<int>> m_CacheCurSkillDict = null;
        public List<int> CacheShengLingSelectBossList = new List<int>();
        /// <summary>
        /// -1 means no copy-scene type has been chosen yet; GetDefaultLevel falls back to scanning
        /// the table in that case.
        /// </summary>
        public int CacheShengLingCopySceneType { get; set; }

        /// <summary>
        /// These three statics form one use counter shared by every PetData instance, read and
        /// reset only by the low-level path of SendBatchUseItemMsg.
        /// </summary>
        static int m_UseItemId;
        static long m_UseItemTime;
        static int m_UseItemCount;

        /// <summary>
        /// Leaves m_Mount null, so no mount reads as unlocked until Init or Init(SMDPetData) runs.
        /// The dictionary and lists are created here so later methods can clear or append to them
        /// without null checks.
        /// </summary>
        public PetData()
        {
            m_Level = 1;
            m_Exp = 0;
            m_Mount = null;
            m_SkillList = new List<SMDPetSkillData>();
            m_ExpireData = new List<SMDPetExpireData>();
            m_bNotic = true;
            m_bindYNotic = true;
            m_UnLockSkillList = new List<int>();
            m_bIsFirstClick = true;
            m_ShengLingList = new List<SMDShengLingUnit>();
            CacheShengLingSelectBossList.Clear();
            CacheShengLingCopySceneType = -1;
            m_CacheCurSkillDict = new Dictionary<int, List<int>>();
            m_PetStarData = new List<SMDPetStarData>();
        }

        /// <summary>
        /// Resets to a new-account state: a 30-byte flag array with only mount id 1 unlocked, and
        /// that mount's battle skills learned at level 0. Skill ids below zero in the table row are
        /// skipped. The ShengLing list and its skill cache are not touched here.
        /// </summary>
        public void Init()
        {
            m_Level = 1;
            m_Exp = 0;
            m_Mount = new byte[30];
            BitOperator.SetBitFlag(m_Mount, 1, true);
            m_bNotic = true;
            m_bindYNotic = true;
            m_SkillList.Clear();
            m_ExpireData.Clear();
            m_UnLockSkillList.Clear();
            m_PetStarData.Clear();
            m_bIsFirstClick = true;

            // 将角色对应的初始技能加入坐骑
            Shark.Tab_PetMount nInitMountData = DataInstance<Tab_PetMount>.Instance.GetDataById(1);
            if (nInitMountData != null)
            {
                for (int j = 0; j < nInitMountData.BattleSkillList.Count; ++j)
                {
                    int skillId = nInitMountData.BattleSkillList[j];
                    if (skillId >= 0)
                    {
                        SMDPetSkillData data = new SMDPetSkillData();
                        data.Id = skillId;
                        data.Level = 0;
                        m_SkillList.Add(data);
                        m_UnLockSkillList.Add(skillId);
                    }
                }
            }
        }

        /// <summary>
        /// Loads a server record. m_Mount refers to the same byte array as data.PetMount, because
        /// arrays are reference types. The three lists are appended to, not cleared, so any entries
        /// already present stay in place.
        /// </summary>
        public void Init(SMDPetData data)
        {
            m_Level = data.Level;
            m_Exp = data.Exp;
            m_Mount = data.PetMount;
            // Goes through the property rather than the field, so the selected mount is also
            // pushed to FittingManager.
            SelMountIdx = data.SelMountId;
            m_bNotic = true;
            m_bindYNotic = true;
            m_SkillList.AddRange(data.MountSkill);
            m_ExpireData.AddRange(data.ExpireData);
            m_PetStarData.AddRange(data.PetStarData);
            m_UnLockSkillList.Clear();
            m_bIsFirstClick = true;
        }

        /// <summary>
        /// Updates the expiry of an existing entry with this id, or appends a new entry. This keeps
        /// at most one entry per id when all writes go through this method.
        /// </summary>
        public void UdpateExpireData(int id, long expireTime)
        {
            for (int i = 0; i < m_ExpireData.Count; ++i)
            {
                if (m_ExpireData[i].Id == id)
                {
                    m_ExpireData[i].ExpireTime = expireTime;
                    return;
                }
            }

            SMDPetExpireData data = new SMDPetExpireData();
            data.Id = id;
            data.ExpireTime = expireTime;
            m_ExpireData.Add(data);
        }

        public int Level
        {
            get { return m_Level; }
        }

        public int Exp
        {
            get { return m_Exp; }
        }

        /// <summary>
        /// Every write also tells FittingManager to equip this mount id, so Init(SMDPetData) and
        /// SetSelMountIndex both update the fitting display.
        /// </summary>
        public int SelMountIdx
        {
            get { return m_SelMountIdx; }
            set
            {
                m_SelMountIdx = value;
                Singleton<FittingManager>.Instance.SetEquipId(EFittingType.Mount, m_SelMountIdx);
            }
        }

        public bool Notic
        {
            get { return m_bNotic; }
            set { m_bNotic = value; }
        }

        public bool BindNotic
        {
            get { return m_bindYNotic; }
            set { m_bindYNotic = value; }
        }

        public List<int> UnLockSkillList
        {
            get { return m_UnLockSkillList; }
        }

        public bool IsFirstClick
        {
            get { return m_bIsFirstClick; }
            set { m_bIsFirstClick = value; }
        }


        public void SetLevel(int nLevel)
        {
            m_Level = nLevel;
        }

        public void SetCurExp(int nExp)
        {
            m_Exp = nExp;
        }

        public void SetSelMountIndex(int nIndex)
        {
            SelMountIdx = nIndex;
        }

        /// <summary>
        /// Narrows the long from GetPetAttrBaseValueByIndex to int. A null row or an index outside
        /// 0..3 yields 0.
        /// </summary>
        public int GetPetAttrValueByIndex(int nIndex, Tab_PetBase nData)
        {
            int nAttrValue = 0;
            if (nData == null)
                return nAttrValue;

            nAttrValue = (int)GetPetAttrBaseValueByIndex(nIndex, nData);
            return nAttrValue;
        }

        /// <summary>
        /// Index 0..3 selects HpMax, PMAttack, PMDefence or Speed from the level row. Any other
        /// index returns 0. The indices line up with GetPetAttrId, so the same index gives a value
        /// and its attribute id.
        /// </summary>
        public long GetPetAttrBaseValueByIndex(int nIndex, Tab_PetBase nData)
        {
            long nAttrValue = 0;
            if (nData == null)
                return nAttrValue;

            switch (nIndex)
            {
                case 0:
                    nAttrValue = nData.HpMax;
                    break;
                case 1:
                    nAttrValue = nData.PMAttack;
                    break;
                case 2:
                    nAttrValue = nData.PMDefence;
                    break;
                case 3:
                    nAttrValue = (int)nData.Speed;
                    break;
                default:
                    break;
            }
            return nAttrValue;
        }

        /// <summary>
        /// Maps the same 0..3 indices to AttriType ids (max HP, attack, defence, move speed). Any
        /// other index returns -1.
        /// </summary>
        public int GetPetAttrId(int nIndex)
        {
            switch (nIndex)
            {
                case 0:
                    return (int)AttriType.PhysicMaxHP;
                case 1:
                    return (int)AttriType.PhysicAttack;
                case 2:
                    return (int)AttriType.PhysicDefence;
                case 3:
                    return (int)AttriType.MoveSpeed;
                default:
                    return -1;
            }
        }

        // 是否已解锁
        public bool IsActiveMount(int nId)
        {
            if (m_Mount == null)
                return false;

            return BitOperator.GetBitFlag(m_Mount, nId);
        }

        // 获取某坐骑过期时间
        public long GetExpireTime(int nId)
        {
            if (!IsActiveMount(nId))
                return -1;

            for (int i = 0; i < m_ExpireData.Count; ++i)
            {
                if (m_ExpireData[i].Id == nId)
                {
                    return m_ExpireData[i].ExpireTime;
                }
            }

            return -1;
        }

        // 删除某坐骑
        public void DelPetMount(int nId, List<int> SkillId)
        {
            for (int i = 0; i < m_ExpireData.Count; ++i)
            {
                if (m_ExpireData[i].Id == nId)
                {
                    m_ExpireData[i].ExpireTime = -1;
                }
            }

            //删除学习到的技能
            for (int i = 0; i < SkillId.Count; i++)
            {
                for (int j = 0; j < m_SkillList.Count; j++)
                {
                    if (m_SkillList[j].Id == SkillId[i])
                    {
                        m_SkillList.RemoveAt(j);
                        break;
                    }
                }
            }

            //删除当前坐骑的星级状态
            for (int i = 0; i < m_PetStarData.Count; i++)
            {
                if (m_PetStarData[i].Id == nId)
                {
                    m_PetStarData.RemoveAt(i);
                }
            }

            BitOperator.SetBitFlag(m_Mount, nId, false);
        }

        /// <summary>
        /// Records the id as the newest mount and sets its unlock bit. The expiry and star lists
        /// are left unchanged.
        /// </summary>
        public void SetPetMount(int nId)
        {
            m_NewMountId = nId;

            BitOperator.SetBitFlag(m_Mount, nId, true);
        }

        /// <summary>
        /// Linear search. Returns -1 when the skill is not learned, which callers use to tell "not
        /// learned" from level 0.
        /// </summary>
        public int GetPetSkillLevel(int nSkillId)
        {
            for (int i = 0; i < m_SkillList.Count; ++i)
            {
                if (m_SkillList[i].Id == nSkillId)
                {
                    return m_SkillList[i].Level;
                }
            }

            return -1;
        }

        /// <summary>
        /// Builds a skill-to-mount map from every Tab_PetMount row on the first call, then reuses
        /// it for the lifetime of this object. When a skill id appears under several mounts, the
        /// first mount in table order wins. Unknown skills return null.
        /// </summary>
        public Tab_PetMount GetPetMountBySkillId(int nSkillId)
        {
            if (petMountSkill == null)
            {
                petMountSkill = new Dictionary<int, Tab_PetMount>();
                List<Tab_PetMount> nPetMounts = DataInstance<Tab_PetMount>.Instance.ListData;
                for (int i = 0; i < nPetMounts.Count; ++i)
                {
                    List<int> skillIds = nPetMounts[i].BattleSkillList;

                    for (int j = 0; j < skillIds.Count; ++j)
                    {
                        if (!petMountSkill.ContainsKey(skillIds[j]))
                        {
                            petMountSkill.Add(skillIds[j], nPetMounts[i]);
                        }
                    }
                }
            }

            Tab_PetMount result;
            if (petMountSkill.TryGetValue(nSkillId, out result))
            {
                return result;
            }

            return null;
        }

        public int GetSkillCount()
        {
            return m_SkillList.Count;
        }

        /// <summary>
        /// Skills already in m_SkillList are skipped, so duplicates in the input or earlier grants
        /// are not added twice. The event fires after the loop even if nothing was added or the
        /// list was empty.
        /// </summary>
        public void AddNewPetSkill(List<int> list)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                int skillId = list[i];
                if (GetPetSkillLevel(skillId) < 0)
                {
                    SMDPetSkillData data = new SMDPetSkillData();
                    data.Id = skillId;
                    data.Level = 0;
                    m_SkillList.Add(data);
                    m_UnLockSkillList.Add(skillId);
                }
            }
            CEventManager.Instance.FireEvent(EEventType.Event_GetNewPetSkill);
        }

        /// <summary>
        /// Sets the level on the first matching entry. Does nothing if the skill was never learned.
        /// </summary>
        public void PetSkillLevelUp(int nSkillId, int nLevel)
        {
            for (int i = 0; i < m_SkillList.Count; ++i)
            {
                if (m_SkillList[i].Id == nSkillId)
                {
                    m_SkillList[i].Level = nLevel;
                    return;
                }
            }
        }

        /// <summary>
        /// The skill must belong to an unlocked mount and already be learned. Table rows are
        /// addressed as base skill id plus level: for skill 5001 at level 2, row 5003 must exist
        /// and supplies the item cost, and row 5004 must also exist, otherwise the skill is treated
        /// as maxed.
        /// </summary>
        public bool CanLearnSkill(int nSkillId)
        {
            Tab_PetMount mountData = GetPetMountBySkillId(nSkillId);
            if (mountData == null)
                return false;

            // 是否已解锁
            if (!IsActiveMount(mountData.Id))
                return false;

            int nCurLevel = GetPetSkillLevel(nSkillId);
            if (nCurLevel < 0)
                return false;

            Tab_PetBattleSkill nNextData = DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(nSkillId + nCurLevel);
            if (nNextData == null)
                return false;

            //下一级的数据
            Tab_PetBattleSkill curData = DataInstance<Tab_PetBattleSkill>.Instance.GetDataById(nSkillId + nCurLevel + 1);
            if (curData == null)
                return false;

            //所需材料是否足够
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nNextData.ItemId) < nNextData.ItemCount)
                return false;

            return true;
        }

        /// <summary>
        /// Only mounts shown on UI, with UnLockType equal to 2, still locked, and with every unlock
        /// item in stock count toward the result.
        /// </summary>
        public bool CanUnlockAnyPetMount()
        {
            List<Tab_PetMount> nPetMounts = DataInstance<Tab_PetMount>.Instance.ListData;
            for (int i = 0; i < nPetMounts.Count; ++i)
            {
                if (nPetMounts[i].IsShowOnUI
                    && nPetMounts[i].UnLockType == 2
                    && !IsActiveMount(nPetMounts[i].Id)
                    && IsEnoughUnLockItemCount(nPetMounts[i]))
                    return true;
            }

            return false;
        }

        public bool CanShowTrainRedPoint()
        {
            return CanShowLevelUpRedPoint() || CanShowSkillLevelUpRedPoint();
        }

        /// <summary>
        /// Needs a Tab_PetBase row for the next level, whose Step also names an existing
        /// Tab_PetMount row, and enough ore for the current level. While the current Step is below
        /// 4, any stock of the exp item is enough. Otherwise the item's UseParam times the stock
        /// must cover the remaining exp: with Exp 1000, m_Exp 400 and UseParam 100, six items are
        /// needed.
        /// </summary>
        public bool CanShowLevelUpRedPoint()
        {
            int nNextLevel = m_Level + 1;
            Tab_PetBase nTabPetBase = DataInstance<Tab_PetBase>.Instance.GetDataById(nNextLevel);
            if (nTabPetBase == null)
                return false;

            //坐骑升级需要开启功能
            if (DataInstance<Tab_PetMount>.Instance.GetDataById(nTabPetBase.Step) == null)
                return false;

            Tab_PetBase nCurPetBase = DataInstance<Tab_PetBase>.Instance.GetDataById(m_Level);
            if (nCurPetBase == null)
                return false;

            //升级需要消耗的道具
            if (nCurPetBase.ItemOreID > 0 && nCurPetBase.ItemOreCount > 0
                && (GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(nCurPetBase.ItemOreID) < nCurPetBase.ItemOreCount))
                return false;

            //经验果物品ID
            Tab_CommonItem nItemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(nCurPetBase.ItemID);
            if (nItemData == null)
                return false;

            int nItemCount = GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(nCurPetBase.ItemID);
            if (nCurPetBase.Step < 4)
            {
                //当升级到第四段的时候 经验果不会增加经验值
                return nItemCount > 0;
            }

            int nNeedExp = nCurPetBase.Exp - m_Exp;
            if (nItemData.UseParam * nItemCount >= nNeedExp)
                return true;

            return false;
        }

        /// <summary>
        /// Calls CanLearnSkill for every Tab_PetBattleSkill row and stops at the first true, so the
        /// cost grows with the size of that table.
        /// </summary>
        public bool CanShowSkillLevelUpRedPoint()
        {
            List<Tab_PetBattleSkill> nSkillDataList = DataInstance<Tab_PetBattleSkill>.Instance.ListData;
            for (int i = 0; i < nSkillDataList.Count; ++i)
            {
                if (CanLearnSkill(nSkillDataList[i].Id))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Requires at least one exp item. Also requires the ore, but only when both ore id and ore
        /// count are positive. A null row returns false.
        /// </summary>
        public bool IsEnoughPetTrainCostItem(Tab_PetBase vData)
        {
            if (vData == null)
                return false;

            //经验果
            //当升级到第四段的时候 经验果不会增加经验值
            if (GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(vData.ItemID) <= 0)
                return false;

            //消耗道具不够
            if (vData.ItemOreID > 0 && vData.ItemOreCount > 0
                && GameManager.gameManager.PlayerDataPool.m_oBackPack.GetItemCountByDataId(vData.ItemOreID) < vData.ItemOreCount)
                return false;

            return true;
        }

        /// <summary>
        /// UnLockParamList and UnLockParamSecList are read as parallel id/count pairs by index.
        /// Pairs with a negative id or a non-positive count are skipped, so an empty list returns
        /// true.
        /// </summary>
        public bool IsEnoughUnLockItemCount(Tab_PetMount vData)
        {
            if (vData == null)
                return false;

            for (int i = 0; i < vData.UnLockParamList.Count; i++)
            {
                int curItemId = vData.UnLockParamList[i];
                int curItemCount = vData.UnLockParamSecList[i];

                if (curItemId >= 0 && curItemCount > 0
                    && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curItemId) < curItemCount)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Same pair check as IsEnoughUnLockItemCount over ItemIdList and ItemCountList. It stops
        /// at the first item the backpack cannot cover.
        /// </summary>
        public bool IsEnoughShengLingItemCount(Tab_ShengLingLevelUp vLevelData)
        {
            if (vLevelData == null)
                return false;

            bool bIsEnough = true;
            for (int i = 0; i < vLevelData.ItemIdList.Count; i++)
            {
                int curItemId = vLevelData.ItemIdList[i];
                int curItemCount = vLevelData.ItemCountList[i];

                if (curItemId >= 0 && curItemCount > 0
                    && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(curItemId) < curItemCount)
                {
                    bIsEnough = false;
                    break;
                }
            }
            return bIsEnough;
        }

        public List<SMDShengLingUnit> ShengLingList
        {
            get { return m_ShengLingList; }
        }

        /// <summary>
        /// Replaces the whole list, sorts it by ascending Id, and rebuilds the skill cache. Call
        /// this before CanPlaySkillEffect so the cache reflects the new steps.
        /// </summary>
        public void FillShengLingData(List<SMDShengLingUnit> vList)
        {
            m_ShengLingList.Clear();
            m_ShengLingList.AddRange(vList);
            m_ShengLingList.Sort((left, right) =>
            {
                return left.Id - right.Id;
            }
            );

            InitSkillDict();
        }

        /// <summary>
        /// Starts each of the three groups with three zero flags. It then copies IsActiveList from
        /// the step row of every unit whose Id is above ChengGao. Example: Id 3 at Step 7 reads row
        /// 200000 + 3000 + 7 = 203007. Such an Id must be one of the three group keys and the row's
        /// list must have at most three entries, or the indexers throw.
        /// </summary>
        void InitSkillDict()
        {
            m_CacheCurSkillDict.Clear();
            List<int> nHuifuList = new List<int>();
            nHuifuList.Add(0);
            nHuifuList.Add(0);
            nHuifuList.Add(0);
            m_CacheCurSkillDict.Add((int)enSoulItemIndex.HuiFu, nHuifuList);

            List<int> nSanShengList = new List<int>();
            nSanShengList.Add(0);
            nSanShengList.Add(0);
            nSanShengList.Add(0);
            m_CacheCurSkillDict.Add((int)enSoulItemIndex.SanSheng, nSanShengList);

            List<int> nWuMoList = new List<int>();
            nWuMoList.Add(0);
            nWuMoList.Add(0);
            nWuMoList.Add(0);
            m_CacheCurSkillDict.Add((int)enSoulItemIndex.WuMo, nWuMoList);

            for (int i = 0; i < m_ShengLingList.Count; i++)
            {
                SMDShengLingUnit curItemData = m_ShengLingList[i];
                if (curItemData.Id > (int)enSoulItemIndex.ChengGao)
                {
                    int curItemId = 200000 + (curItemData.Id * 1000) + curItemData.Step;
                    Tab_ShengLingLevelUp curLevelData = Shark.DataInstance<Shark.Tab_ShengLingLevelUp>.Instance.GetDataById(curItemId);
                    if (curLevelData != null)
                    {
                        for (int j = 0; j < curLevelData.IsActiveList.Count; j++)
                        {
                            m_CacheCurSkillDict[curItemData.Id][j] = curLevelData.IsActiveList[j];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one flag into the cache, under the group recovered from the row id.
        /// </summary>
        private void UpdateSkill(Tab_ShengLingLevelUp vData, int nIndex)
        {
            int curIJieComponet = GetJieComponet(vData.Id);
            m_CacheCurSkillDict[curIJieComponet][nIndex] = vData.IsActiveList[nIndex];
        }

        /// <summary>
        /// Recovers the unit id from a level-up row id. For 203007, 203007 % 100000 = 3007 and 3007
        /// / 1000 = 3. A 100000-based row such as 103005 gives 3 as well.
        /// </summary>
        private int GetJieComponet(int nId)
        {
            return (nId % 100000) / 1000;
        }

        /// <summary>
        /// Returns true only the first time a row's flag at nIndex differs from the cached one,
        /// then stores the new flag. Calling again with the same row returns false. A group missing
        /// from the cache returns false.
        /// </summary>
        public bool CanPlaySkillEffect(Tab_ShengLingLevelUp vData, int nIndex)
        {
            bool bCanPlayEffect = false;

            int curIJieComponet = GetJieComponet(vData.Id);
            List<int> listValue;

            if (!m_CacheCurSkillDict.TryGetValue(curIJieComponet, out listValue))
            {
                return false;
            }

            if (listValue[nIndex] != vData.IsActiveList[nIndex])
            {
                bCanPlayEffect = true;
                UpdateSkill(vData, nIndex);
            }
            return bCanPlayEffect;
        }

        /// <summary>
        /// Replaces entries with the same Id in place, so the sort order holds. A unit not already
        /// in the list is not added, and the skill cache is not refreshed.
        /// </summary>
        public void UpdateShengLing(SMDShengLingUnit vUnit)
        {
            for (int i = 0; i < m_ShengLingList.Count; i++)
            {
                if (m_ShengLingList[i].Id == vUnit.Id)
                {
                    m_ShengLingList[i] = vUnit;
                }
            }
        }

        /// <summary>
        /// Ignores a unit whose Id is already present. Otherwise it appends and re-sorts, keeping
        /// ascending Id order. The skill cache is not rebuilt here.
        /// </summary>
        public void AddShengLing(SMDShengLingUnit vUnit)
        {
            bool bIsAdd = true;
            for (int i = 0; i < m_ShengLingList.Count; i++)
            {
                if (m_ShengLingList[i].Id == vUnit.Id)
                {
                    bIsAdd = false;
                    break;
                }
            }

            if (bIsAdd)
            {
                m_ShengLingList.Add(vUnit);
                m_ShengLingList.Sort((left, right) =>
                {
                    return left.Id - right.Id;
                });
            }
        }

        public SMDShengLingUnit GetShengLingItem(int nItemId)
        {
            for (int i = 0; i < m_ShengLingList.Count; i++)
            {
                if (m_ShengLingList[i].Id == nItemId)
                {
                    return m_ShengLingList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Maps Step onto 1..5 stars cyclically and returns 0 only at Step 0. Step 7 gives 2 and
        /// Step 10 gives 5.
        /// </summary>
        public static int GetShengLingStarCount(SMDShengLingUnit vItem)
        {
            int nStarCount = 0;

            if (vItem.Step != 0)
            {
                if (vItem.Step % 5 == 0)
                {
                    nStarCount = 5;
                }
                else
                {
                    nStarCount = vItem.Step % 5;
                }
            }
            return nStarCount;
        }

        /// <summary>
        /// Equals Step divided by 5 rounded up, with a minimum of 1. Steps 0 to 5 give 1, steps 6
        /// to 10 give 2, and Step 12 gives 3.
        /// </summary>
        public static int GetShengLingJieLvl(int Step)
        {
            int nLvl = 0;

            if (Step / 5 > 0 && (Step % 5) > 0)
            {
                nLvl = (Step / 5 + 1);
            }
            else if (Step / 5 > 0 && (Step % 5) == 0)
            {
                if ((Step / 5) - 1 != 0)
                {
                    nLvl = (Step / 5);
                }
                else
                {
                    nLvl = 1;
                }
            }
            else
            {
                nLvl = 1;
            }

            return nLvl;
        }

        /// <summary>
        /// Returns false while the ShengLing function flag is off. Otherwise it shows a red point
        /// if any Tab_ShengLingBase id can be activated, upgraded via CanShengLingQH, or stepped up
        /// via CanShengLingJie.
        /// </summary>
        public bool CheckShengLingRedPoint()
        {
            //开启功能
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EPlayerFlags.EPF_ShengLingUnlocked))
            {
                return false;
            }

            bool bIsShowRedPoint = false;
            List<Tab_ShengLingBase> listBase = DataInstance<Tab_ShengLingBase>.Instance.ListData;
            
            for (int i = 0; i < listBase.Count; i++)
            {
                int curItemId = listBase[i].Id;
                if (CanShengLingJH(curItemId))
                {
                    bIsShowRedPoint = true;
                    break;
                }
                if (CanShengLingQH(curItemId))
                {
                    bIsShowRedPoint = true;
                    break;
                }
                if (CanShengLingJie(curItemId))
                {
                    bIsShowRedPoint = true;
                    break;
                }
            }

            return bIsShowRedPoint;
        }

        /// <summary>
        /// Activation is possible only for an id not yet in m_ShengLingList, once the player's
        /// level reaches UnlockLevel. It then needs ItemCount of ItemId, or nothing when ItemId is
        /// -1. An id with no base row returns false.
        /// </summary>
        public bool CanShengLingJH(int nItemId)
        {
            bool bCanShengLingJH = false;
            Tab_ShengLingBase itemBase = DataInstance<Tab_ShengLingBase>.Instance.GetDataById(nItemId);
            if (itemBase != null)
            {
                bool bIsCanJiangHun = true;

                for (int i = 0; i < m_ShengLingList.Count; i++)
                {
                    if (m_ShengLingList[i].Id == nItemId)
                    {
                        bIsCanJiangHun = false;
                        break;
                    }
                }

                //没有激活过,玩家等级达到了
                if (bIsCanJiangHun && (GameManager.gameManager.PlayerDataPool.AttrData.Level >= itemBase.UnlockLevel))
                {
                    //消耗道具是否足够
                    if (itemBase.ItemId != -1)
                    {
                        int ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemBase.ItemId);
                        if (itemBase.ItemCount <= ItemCount)
                        {
                            bCanShengLingJH = true;
                        }
                    }
                    else
                    {
                        bCanShengLingJH = true;
                    }
                }
            }

            return bCanShengLingJH;
        }

        /// <summary>
        /// Level rows are 100000 + id * 1000 + level. For id 3 at level 4, rows 103004 and 103005
        /// must both exist. The cost is read from 103004. Units not owned return false.
        /// </summary>
        public bool CanShengLingQH(int nItemId)
        {
            bool bCanShengLingQH = false;
            SMDShengLingUnit curItemData = GetShengLingItem(nItemId);
            if (curItemData != null)
            {
                int curLevelId = 100000 + (nItemId * 1000) + curItemData.Level;
                int nextLevelId = 100000 + (nItemId * 1000) + curItemData.Level + 1;

                Tab_ShengLingLevelUp curLevelData = Shark.DataInstance<Shark.Tab_ShengLingLevelUp>.Instance.GetDataById(curLevelId);
                Tab_ShengLingLevelUp nextLevelData = Shark.DataInstance<Shark.Tab_ShengLingLevelUp>.Instance.GetDataById(nextLevelId);
                if (curLevelData != null && nextLevelData != null)
                {
                    bCanShengLingQH = IsEnoughShengLingItemCount(curLevelData);
                }
            }

            return bCanShengLingQH;
        }

        /// <summary>
        /// Same check as CanShengLingQH but on 200000-based Step rows. For id 3 at Step 7, rows
        /// 203007 and 203008 must exist, and the cost comes from 203007.
        /// </summary>
        public bool CanShengLingJie(int nItemId)
        {
            bool bCanShengLingJie = false;
            SMDShengLingUnit curItemData = GetShengLingItem(nItemId);
            if (curItemData != null)
            {
                int curLevelId = 200000 + (nItemId * 1000) + curItemData.Step;
                int nextLevelId = 200000 + (nItemId * 1000) + curItemData.Step + 1;

                Tab_ShengLingLevelUp curLevelData = Shark.DataInstance<Shark.Tab_ShengLingLevelUp>.Instance.GetDataById(curLevelId);
                Tab_ShengLingLevelUp nextLevelData = Shark.DataInstance<Shark.Tab_ShengLingLevelUp>.Instance.GetDataById(nextLevelId);
                if (curLevelData != null && nextLevelData != null)
                {
                    bCanShengLingJie = IsEnoughShengLingItemCount(curLevelData);
                }
            }

            return bCanShengLingJie;
        }

        /// <summary>
        /// Sums Level over every owned unit; GetDefaultLevel compares it against condition type 2.
        /// </summary>
        public int GetAllShengLingEquipLvl()
        {
            int nLvlTootal = 0;
            for (int i = 0; i < m_ShengLingList.Count; i++)
            {
                SMDShengLingUnit tmpData = m_ShengLingList[i];
                nLvlTootal += tmpData.Level;
            }
            return nLvlTootal;
        }

        /// <summary>
        /// Sums Level only over units with Id above ChengGao; GetDefaultLevel compares it against
        /// condition type 3.
        /// </summary>
        public int GetCenterShengLingLvl()
        {
            int nLvlTootal = 0;
            for (int i = 0; i < m_ShengLingList.Count; i++)
            {
                SMDShengLingUnit tmpData = m_ShengLingList[i];
                if (tmpData.Id > (int)enSoulItemIndex.ChengGao)
                {
                    nLvlTootal += tmpData.Level;
                }
            }
            return nLvlTootal;
        }

        /// <summary>
        /// Walks the active rows in table order and stops at the first row with an unmet condition.
        /// It returns the BossCount of the last active row that passed before that. If rows A, B
        /// and C are active and only C fails, B's count is returned; if the first active row fails,
        /// the result is 0. The result is also 0 while the hunt function flag is off.
        /// </summary>
        public static int GetShengLingBossCount()
        {
            //开启功能
            if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EPlayerFlags.EPF_ShengLingSoulHuntUnlocked))
            {
                return 0;
            }

            int nReturnCount = 0;
            Tab_ShengLingCopySceneLimit nIsOpenTable = null;
            List<Tab_ShengLingCopySceneLimit> listScene = DataInstance<Tab_ShengLingCopySceneLimit>.Instance.ListData;
            for (int i = 0; i < listScene.Count; ++i)
            {
                Tab_ShengLingCopySceneLimit nItemData = listScene[i];
                if (nItemData.IsActive)
                {
                    // Despite its name, true here means at least one condition failed. Condition
                    // types other than 0, 1 and 2 are ignored.
                    bool bIsUnLock = false;
                    // 入口开启条件
                    for (int j = 0; j < nItemData.UnLockTypeList.Count; j++)
                    {
                        int nUnLockType = nItemData.UnLockTypeList[j];
                        int nParam = nItemData.UnLockParamList[j];
                        if (nUnLockType != -1)
                        {
                            switch (nUnLockType)
                            {
                                case 0:
                                    if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, nParam))
                                    {
                                        bIsUnLock = true;
                                    }
                                    break;

                                case 1:
                                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level < nParam)
                                    {
                                        bIsUnLock = true;
                                    }
                                    break;

                                case 2:
                                    //只开启专属副本  转职
                                    if (GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 < 3)
                                    {
                                        bIsUnLock = true;
                                    }
                                    break;
                            }
                        }
                    }

                    if (bIsUnLock)
                    {
                        break;
                    }
                    else
                    {
                        nIsOpenTable = nItemData;
                    }
                }
            }

            if (nIsOpenTable == null)
            {
                nReturnCount = 0;
            }
            else
            {
                nReturnCount = nIsOpenTable.BossCount;
            }

            return nReturnCount;
        }

        /// <summary>
        /// Returns the cached copy-scene type when one is set. Otherwise it picks the last active
        /// row before the first row whose conditions fail, using the same scan as
        /// GetShengLingBossCount. It reads state through GameManager's PetData because the method
        /// is static.
        /// </summary>
        public static Tab_ShengLingCopySceneType GetDefaultLevel()
        {
            Tab_ShengLingCopySceneType nReturnType = null;

            if (GameManager.gameManager.PlayerDataPool.PetData.CacheShengLingCopySceneType != -1)
            {
                return DataInstance<Tab_ShengLingCopySceneType>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.PetData.CacheShengLingCopySceneType);
            }

            List<Tab_ShengLingCopySceneType> listType = DataInstance<Tab_ShengLingCopySceneType>.Instance.ListData;
            for (int i = 0; i < listType.Count; ++i)
            {
                Tab_ShengLingCopySceneType nItemData = listType[i];
                if (nItemData.IsActive)
                {
                    bool bIsUnLock = false;
                    // 入口开启条件
                    for (int j = 0; j < nItemData.UnLockTypeList.Count; j++)
                    {
                        int nUnLockType = nItemData.UnLockTypeList[j];
                        int nParam = nItemData.UnLockParamList[j];
                        if (nUnLockType != -1)
                        {
                            switch (nUnLockType)
                            {
                                case 1://角色等级条件
                                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level < nParam)
                                    {
                                        bIsUnLock = true;
                                    }
                                    break;

                                case 2://圣灵总等级条件
                                    if (GameManager.gameManager.PlayerDataPool.PetData.GetAllShengLingEquipLvl() < nParam)
                                    {
                                        bIsUnLock = true;
                                    }
                                    break;

                                case 3://圣灵的前10个总等级条件
                                    if (GameManager.gameManager.PlayerDataPool.PetData.GetCenterShengLingLvl() < nParam)
                                    {
                                        bIsUnLock = true;
                                    }
                                    break;
                            }
                        }
                    }

                    if (bIsUnLock)
                    {
                        break;
                    }
                    else
                    {
                        nReturnType = nItemData;
                    }
                }
            }

            //遍历所有都未开启时
            if (nReturnType == null)
            {
                // ListData[1] is the second row in list order, used when no active row passed the
                // checks.
                nReturnType = DataInstance<Tab_ShengLingCopySceneType>.Instance.ListData[1];
            }

            return nReturnType;
        }

        /// <summary>
        /// Players at or above the batch level limit (300 unless the config row overrides it)
        /// follow the item-count rules. Players below it go through the shared rate counter.
        /// onOKClick sends the shenwen or pet soul-stone request, with IsAll taken from whatever
        /// the message box passes in.
        /// </summary>
        public static void SendBatchUseItemMsg(int id, QuickUseSoulStoneType useType)
        {
            int playerLv = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            int canBatchUseLv = 300;
            Tab_ClientConfig confElem = DataInstance<Tab_ClientConfig>.Instance.GetDataById((int)enCommonDefine.BatchOperationLevelLimit);
            if (confElem != null)
            {
                canBatchUseLv = confElem.Param;
            }
            bool flag = playerLv >= canBatchUseLv;
            MessageBoxLogic.OnOKClickParam onOKClick = delegate (object o)
            {
                if (useType == QuickUseSoulStoneType.ShenWen)
                {
                    CG_AddJieSoulStone_Ask ask = new CG_AddJieSoulStone_Ask();
                    ask.Id = id;
                    ask.IsAll = (bool)o;
                    NetworkSystem.Instance.SendMessage(ask);
                }
                else
                {
                    CG_AddPetSoulStone_Ask ask = new CG_AddPetSoulStone_Ask();
                    ask.Id = id;
                    ask.IsAll = (bool)o;
                    NetworkSystem.Instance.SendMessage(ask);
                }
            };
            MessageBoxLogic.OnOKClickParam onOKClickOpen = onOKClick;
            if (flag)
            {
                // A -1 item id in the soul-stone row ends the call without sending anything.
                int itemId = -1;
                if (useType == QuickUseSoulStoneType.ShenWen)
                {
                    itemId = DataInstance<Tab_JieSoulStone>.Instance.GetDataById(id).ItemID;
                }
                else
                {
                    itemId = DataInstance<Tab_PetSoulStone>.Instance.GetDataById(id).ItemID;
                }
                if (itemId == -1)
                {
                    return;
                }
                int num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemId);
                Tab_ClientConfig confElem1 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(1122);
                if (confElem1 != null)
                {
                    // In the Multiple mode the request is sent straight away with IsAll true,
                    // because flag is true on this path. With no items, a single-use request is
                    // sent instead.
                    if (confElem1.Param == (int)eUseType.Multiple)
                    {
                        if (num < 1)
                        {
                            onOKClickOpen(false);
                            return;
                        }
                        if (useType == QuickUseSoulStoneType.ShenWen)
                        {
                            CG_AddJieSoulStone_Ask ask = new CG_AddJieSoulStone_Ask();
                            ask.Id = id;
                            ask.IsAll = flag;
                            NetworkSystem.Instance.SendMessage(ask);
                        }
                        else
                        {
                            CG_AddPetSoulStone_Ask ask = new CG_AddPetSoulStone_Ask();
                            ask.Id = id;
                            ask.IsAll = flag;
                            NetworkSystem.Instance.SendMessage(ask);
                        }
                        return;
                    }
                    // With fewer than six items a single-use request goes out directly. Otherwise
                    // the confirm box opens and its OK handler sends the request.
                    if (num < 6)
                    {
                        onOKClickOpen(false);
                        return;
                    }
                    string desc = StrDictionary.GetClientDictionaryString(36025);
                    string buttonOkDesc = StrDictionary.GetClientDictionaryString(1990001);
                    string ButtonCancelDesc = StrDictionary.GetClientDictionaryString(1990002);
                    MessageBoxLogic.OpenOKCancelBox(desc, null, onOKClickOpen, null, true, null, NGUIText.Alignment.Left, -1, -1, buttonOkDesc, ButtonCancelDesc, null, null, null, -1);
                    return;
                }
                // A missing config row 1122 behaves like the non-Multiple branch above.
                if (num < 6)
                {
                    onOKClickOpen(false);
                    return;
                }
                string desc1 = StrDictionary.GetClientDictionaryString(36025);
                string buttonOkDesc1 = StrDictionary.GetClientDictionaryString(1990001);
                string ButtonCancelDesc1 = StrDictionary.GetClientDictionaryString(1990002);
                MessageBoxLogic.OpenOKCancelBox(desc1, null, onOKClickOpen, null, true, null, NGUIText.Alignment.Left, -1, -1, buttonOkDesc1, ButtonCancelDesc1, null, null, null, -1);
                return;
            }

            // Repeated uses of the same id within 2000 units of server time share one count. A
            // different id, or a longer gap, starts a new window.
            if (m_UseItemId != id || ServerTimeHelper.CurServerTime - m_UseItemTime > 2000)
            {
                m_UseItemTime = ServerTimeHelper.CurServerTime;
                m_UseItemCount = 0;
                m_UseItemId = id;
            }
            // Uses 1 to 3 in a window send single-use requests directly. The fourth opens the
            // confirm box and resets id and count, so the fifth starts a fresh window.
            if (m_UseItemCount >= 3)
            {
                m_UseItemCount = 0;
                m_UseItemId = 0;
                m_UseItemTime = ServerTimeHelper.CurServerTime;
                string desc1 = StrDictionary.GetClientDictionaryString(36025);
                string buttonOkDesc1 = StrDictionary.GetClientDictionaryString(1990001);
                string ButtonCancelDesc1 = StrDictionary.GetClientDictionaryString(1990002);
                MessageBoxLogic.OpenOKCancelBox(desc1, null, onOKClickOpen, null, true, null, NGUIText.Alignment.Left, -1, -1, buttonOkDesc1, ButtonCancelDesc1, null, null, null, -1);
            }
            else
            {
                onOKClickOpen(false);
                m_UseItemCount++;
            }
        }

        /// <summary>
        /// Updates the first entry with this id, or appends a new one, so star data stays one entry
        /// per mount when written through here.
        /// </summary>
        public void SetPetStarLevel(int nId, int nStarLevel)
        {
            for (int i = 0; i < m_PetStarData.Count; i++)
            {
                if (m_PetStarData[i].Id == nId)
                {
                    m_PetStarData[i].StarLevel = nStarLevel;
                    return;
                }
            }

            SMDPetStarData curData = new SMDPetStarData();
            curData.Id = nId;
            curData.StarLevel = nStarLevel;
            m_PetStarData.Add(curData);
        }

        /// <summary>
        /// Returns -1 when the mount has no star entry, including after DelPetMount removed it.
        /// </summary>
        public int GetPetStarLevel(int nId)
        {
            for (int i = 0; i < m_PetStarData.Count; i++)
            {
                if (m_PetStarData[i].Id == nId)
                {
                    return m_PetStarData[i].StarLevel;
                }
            }
            return -1;
        }

    }
}
