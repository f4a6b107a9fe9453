/*
 * Client-side model for the opening-server ranking activity. It holds the current ranking list and
 * works out each ranking's stage from the server open date and the Tab_KaiFuPaiHang row. It also
 * turns a ranking type into dictionary strings and per-row values. The red-point checks combine
 * table rows with mission data and bit flags to decide whether a recharge gift, a world boss
 * first-kill reward or a finished ranking reward can be claimed. Ranking types are
 * EKaiFuPaiHang_Type values starting at 1, and CheckPaiHangTabRedPoint compares ranking ids
 * against the same values.
 */
using Shark;
using SprotoType;
using System;
using System.Collections.Generic;
using UnityEngine;

public class KaiFuActivityData
{
    /// <summary>
    /// Shared list that SetRankUnitList refills; index 0 is first place.
    /// </summary>
    private List<SMDRankUnit> m_RankUnitList = new List<SMDRankUnit>();

    public List<SMDRankUnit> RankUnitList
    {
        get { return m_RankUnitList; }
    }
    public enum EKaiFuPaiHang_Type
    {
        /// <summary>
        /// Numbering starts at 1, so EType_Combat2 is 10 and EType_Max is 11, which
        /// GetMyRankInfoValue uses as an upper bound.
        /// </summary>
        EType_Level = 1,      // 等级
        EType_StarSoul,     // 星魂
        EType_Diamonds,     // 钻石
        EType_Combat,       // 战力
        EType_ShenShou,     // 神兽
        EType_Mount,        // 坐骑
        EType_Wing,         // 翅膀
        EType_ShenWen,      // 神纹
        EType_CombatPet,    // 宠物战力
        EType_Combat2,      // 战力2


        EType_Max
    }

    public enum EKaiFuPaiHang_Stage
    {
        /// <summary>
        /// GetPaiHangTabStage only produces EType_NoOpen (0), EType_Opening (1) and EType_NoOpening
        /// (6).
        /// </summary>
        EType_NoOpen,       // 没开启
        EType_Opening,      // 排行阶段
        EType_CanOpen,      // 可领奖
        EType_dacheng,      // 达成
        EType_NodaCheng,    // 未达成
        EType_Opened,       // 以领取
        EType_NoOpening,    // 不在开放时间
    }
    public KaiFuActivityData()
    {
        m_RankUnitList = new List<SMDRankUnit>();
    }

    // 设置列表数据
    public void SetRankUnitList(List<SMDRankUnit> vList)
    {
        // A null list leaves the current entries in place.
        if (vList == null)
        {
            return;
        }
        // Copies the entries into the existing list instead of keeping the caller's list.
        m_RankUnitList.Clear();
        m_RankUnitList.AddRange(vList);
    }

    // 等级列表数据中获得某一个具体的PlayerInfo
    public SMDRankUnit GetRankUnitDataByIndex(int index)
    {
        // Returns null for an index at or past the end.
        if (m_RankUnitList.Count > index)
        {
            return m_RankUnitList[index];
        }
        return null;
    }

    // 得到我自己的排名
    public int GetMyRank()
    {
        // Zero-based position of the main player, matched by Guid, or -1 when not listed.
        int MyRank = -1;
        for (int i = 0; i < m_RankUnitList.Count; i++)
        {
            if (m_RankUnitList[i].Guid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
            {
                MyRank = i;
                break;
            }
        }
        return MyRank;
    }

    public SMDKaiFuPaiHangRankData GetPaiHangRankData(int index)
    {
        List<SMDKaiFuPaiHangRankData> list = GameManager.gameManager.PlayerDataPool.GetKaiFuPaiHangRank();
        // Reads the per-ranking data held by PlayerDataPool; null when that list is missing or too
        // short.
        if (list != null && list.Count > index)
        {
            return list[index];
        }
        else
        {
            return null;
        }
    }


    // 获得该段位数据
    public int GetPaiHangTabStage(int id)
    {
        // 0 equals EType_NoOpen, returned for a missing row and for times before the ranking
        // opens.
        int type = 0;
        Tab_KaiFuPaiHang kp = DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(id);
        if (kp == null)
        {
            return type;
        }

        // Keeps only the date part of the server open date, so offsets count from midnight of the
        // open day.
        DateTime time = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, 
            GameManager.gameManager.ServerCfg.ServerOpenDate.Day);

        // With OpenDay 0 and EndDays 7, the ranking runs from the open day's midnight to midnight
        // seven days later.
        DateTime showTime = time.AddDays(kp.OpenDay);
        DateTime closeTime = time.AddDays(kp.EndDays);

        // Server time in milliseconds is turned into ticks, giving a DateTime counted from
        // DateTime's zero point.
        DateTime curTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);

        // After the close moment the stage is NoOpening, which CheckPaiHangTabRedPoint requires
        // before it checks rewards.
        if (curTime >= closeTime)
        {
            type = (int)EKaiFuPaiHang_Stage.EType_NoOpening;
        }
        else if(curTime >= showTime && curTime < closeTime)
        {
            type = (int)EKaiFuPaiHang_Stage.EType_Opening;
        }
     
        return type;
    }


    // 根据配表规则获得排行榜Tip 名称
    public string GetMyRankInfoTipType(int type)
    {
        string rankName = "";
        // Combat and Combat2 share one string; unknown types give an empty string.
        switch (type)
        {
            case (int)EKaiFuPaiHang_Type.EType_Level:   // 等级
                rankName = StrDictionary.GetClientDictionaryString(1669187);
                break;
            case (int)EKaiFuPaiHang_Type.EType_StarSoul:     // 星魂
                rankName = StrDictionary.GetClientDictionaryString(1669189);
                break;
            case (int)EKaiFuPaiHang_Type.EType_Diamonds:     // 钻石
                rankName = StrDictionary.GetClientDictionaryString(1669191);
                break;
            case (int)EKaiFuPaiHang_Type.EType_Combat:       // 战力
                rankName = StrDictionary.GetClientDictionaryString(1669192);
                break;

            case (int)EKaiFuPaiHang_Type.EType_Combat2:    // 战力2
                rankName = StrDictionary.GetClientDictionaryString(1669192);
                break;
            case (int)EKaiFuPaiHang_Type.EType_ShenShou:     // 神兽
                rankName = StrDictionary.GetClientDictionaryString(1669302);
                break;
            case (int)EKaiFuPaiHang_Type.EType_Mount:        // 坐骑
                rankName = StrDictionary.GetClientDictionaryString(1669188);
                break;
            case (int)EKaiFuPaiHang_Type.EType_Wing:         // 翅膀
                rankName = StrDictionary.GetClientDictionaryString(1669190);
                break;
            case (int)EKaiFuPaiHang_Type.EType_ShenWen:      // 神纹
                rankName = StrDictionary.GetClientDictionaryString(1669303);
                break;
            case (int)EKaiFuPaiHang_Type.EType_CombatPet:    // 宠物战力
                rankName = StrDictionary.GetClientDictionaryString(1669301);
                break;
        }
        return rankName;
    }

    // 根据配表规则获得排行榜 我的排名字符串
    public string GetMyRankInfoValue(int type,int MyRank)
    {
        string value = "";

        // Type values at or above EType_Max produce an empty string.
        if(type >= (int)EKaiFuPaiHang_Type.EType_Max)
        {
            return value;
        }

        if (MyRank == -1)
        {
            //我的排名:尚未上榜
            value = StrDictionary.GetClientDictionaryString(1669184);
        }
        else
        {
            // Formats the value held by the entry at MyRank in the current list.
            value = GetRankLevelValueText(type, MyRank);
        }
        return value;
    }


    // 获得等级排名对应字符串
    public string GetRankLevelValueText(int type,int rank)
    {
        string txt = "";

        // Gives an empty string when rank is outside the list.
        SMDRankUnit unit = GetRankUnitDataByIndex(rank);
        if (unit == null)
        {
            return txt;
        }

        // Each type reads a fixed field: the combat-style types use LongParam1, the others
        // IntParam1, and level, mount and wing are turned into text through tables.
        switch (type)
        {
            case (int)EKaiFuPaiHang_Type.EType_Combat:// 战力
            case (int)EKaiFuPaiHang_Type.EType_ShenShou: // 神兽
            case (int)EKaiFuPaiHang_Type.EType_Combat2:// 战力
                txt = unit.LongParam1.ToString();
                break;
            case (int)EKaiFuPaiHang_Type.EType_StarSoul: // 星魂
            case (int)EKaiFuPaiHang_Type.EType_Diamonds: // 钻石
            case (int)EKaiFuPaiHang_Type.EType_CombatPet: // 宠物战力
            case (int)EKaiFuPaiHang_Type.EType_ShenWen: // 神纹
                txt = unit.IntParam1.ToString();
                break;
            case (int)EKaiFuPaiHang_Type.EType_Level:   // 等级
                // The level value is prefixed with Utils.Ji and formatted by GetLvlString.
                txt = Utils.Ji + Utils.GetLvlString(unit.IntParam1);
                break;
            case (int)EKaiFuPaiHang_Type.EType_Mount: // 坐骑
                // Mount entries store a Tab_PetBase id; the text is the step, a dictionary string,
                // Utils.Ji and the level. A missing row gives empty text.
                Tab_PetBase tabPetBase = DataInstance<Tab_PetBase>.Instance.GetDataById(unit.IntParam1);
                if (tabPetBase != null)
                {
                    txt = tabPetBase.Step.ToString() + StrDictionary.GetClientDictionaryString(1662355) +
                              Utils.Ji + tabPetBase.Level.ToString();
                }
                break;
            case (int)EKaiFuPaiHang_Type.EType_Wing: // 翅膀
                // The wing id is the fallback text; a matching Tab_WingBase row replaces it with
                // the wing name.
                txt = unit.IntParam1.ToString();
                Tab_WingBase wing = DataInstance<Tab_WingBase>.Instance.GetDataById(unit.IntParam1);
                if (wing != null)
                {
                    if (wing.FloorLevel == 1)
                    {
                        txt = wing.Name;
                    }
                    else
                    {
                        txt = wing.Name;
                    }
                }
               
                break;
        }

       return txt;
    }
    // 根据配表规则获得排行榜那心Tip
    public string GetPaiHangTipTitle(int type)
    {
        string rankName = "";
        // Same type-to-string mapping as GetMyRankInfoTipType but with title string ids; Combat
        // and Combat2 again share one.
        switch (type)
        {
            case (int)EKaiFuPaiHang_Type.EType_Level:   // 等级
                rankName = StrDictionary.GetClientDictionaryString(1669179);
                break;
            case (int)EKaiFuPaiHang_Type.EType_StarSoul:     // 星魂
                rankName = StrDictionary.GetClientDictionaryString(1669181);
                break;
            case (int)EKaiFuPaiHang_Type.EType_Diamonds:     // 钻石
                rankName = StrDictionary.GetClientDictionaryString(1669183);
                break;
            case (int)EKaiFuPaiHang_Type.EType_Combat:       // 战力
                rankName = StrDictionary.GetClientDictionaryString(1669182);
                break;
            case (int)EKaiFuPaiHang_Type.EType_Combat2:       // 战力2
                rankName = StrDictionary.GetClientDictionaryString(1669182);
                break;
            case (int)EKaiFuPaiHang_Type.EType_ShenShou:     // 神兽
                rankName = StrDictionary.GetClientDictionaryString(1669300);
                break;
            case (int)EKaiFuPaiHang_Type.EType_Mount:        // 坐骑
                rankName = StrDictionary.GetClientDictionaryString(1669180);
                break;
            case (int)EKaiFuPaiHang_Type.EType_Wing:         // 翅膀
                rankName = StrDictionary.GetClientDictionaryString(1669299);
                break;
            case (int)EKaiFuPaiHang_Type.EType_ShenWen:      // 神纹
                rankName = StrDictionary.GetClientDictionaryString(1669297);
                break;
            case (int)EKaiFuPaiHang_Type.EType_CombatPet:    // 宠物战力
                rankName = StrDictionary.GetClientDictionaryString(1669298);
                break;
        }
        return rankName;
    }


    public bool CheckRechargeGiftRedPoint()
    {
        // Players below level 40 never see this red point.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 40)
        {
            return false;
        }
        // 检测领取时间
        DateTime curTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        // Adds 10080 minutes, seven days, to the stored time, so the red point stays off for a
        // week after RechargeGiftTime.
        DateTime lastTime = new DateTime(GameManager.gameManager.PlayerDataPool.RechargeGiftTime * TimeSpan.TicksPerMillisecond + 10080L * 60 * TimeSpan.TicksPerSecond);
        if (curTime < lastTime)
        {
            return false;
        }
        List<Tab_RechargeGift> list = DataInstance<Tab_RechargeGift>.Instance.ListData; 
        // Returns true on the first gift whose Glod threshold the total recharge reaches and whose
        // Id bit is not yet set in the reward mission data.
        for (int i = 0; i < list.Count; i++)
        {
            Tab_RechargeGift tab = list[i];
            if (tab != null)
            {
                // 任务类型和任务参数
                int rechargeMoney = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney);
                // tab.Glod is compared against the EMD_TotalRechargeMoney mission value, which is
                // the same on every pass.
                if (rechargeMoney >= tab.Glod)
                {
                    // Bit tab.Id of EMD_RechargeReward marks that gift as taken.
                    bool isGet = BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RechargeReward), tab.Id);
                    if (!isGet)
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }


    // bos通天战首杀红点
    public bool CheckBossFirstKillRedPoint()
    {
        // Nothing lights while the KaiFuBoss function bit is off.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionOpenId.EFO_KaiFuBoss))
        {
            return false;
        }


        List<Tab_WorldBoss> list = DataInstance<Tab_WorldBoss>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            // Integer division groups classes by hundreds, so 101 and 199 both give 1; only rows
            // whose group equals EWorldBossType.World are checked.
            if (list[i].Class / 100 != (int)EWorldBossType.World)
                continue;

            if (!list[i].IsFirstKillShow)
                continue;
            bool isComplete = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById((EMissionFlagId)list[i].WorldBossKillMFid);
       
            // A positive reward mission value counts as claimed.
            bool isGetReward = (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)list[i].GetRewardMdId) > 0);

            // Red when the kill flag is set but the reward is still unclaimed.
            if (isComplete && !isGetReward)
            {
                return true;
            }
             
        }
        return false;
    }


    public bool CheckPaiHangTabRedPoint(int id)
    {
        Tab_KaiFuPaiHang kp = DataInstance<Tab_KaiFuPaiHang>.Instance.GetDataById(id);
        if (kp == null)
        {
            return false;
        }

        // Rewards are only checked after the ranking has closed.
        int type = GetPaiHangTabStage(id);
        if (type != (int)EKaiFuPaiHang_Stage.EType_NoOpening)
        {
            return false;
        }

        // Walks each reward type listed in the row; only the first GoalList value of each type is
        // compared.
        for (int i = 0; i < kp.TypeList.Count; i++)
        {
            Tab_KaiFuPaiHangType typeTab = DataInstance<Tab_KaiFuPaiHangType>.Instance.GetDataById(kp.TypeList[i]);
            if (typeTab != null)
            {
                // Ranking data is indexed by id - 1, so a list with fewer than id entries has no
                // data for this ranking and ends the loop.
                if (GameManager.gameManager.PlayerDataPool.GetKaiFuPaiHangRank().Count < id)
                {
                    break;
                }
                // Bit id of EMD_KaiFuPaiHang records whether this ranking's reward was taken.
                bool isGetReward = BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_KaiFuPaiHang), id);
                if (!isGetReward)
                {
                    // 前置面板的排名列表
                    SMDKaiFuPaiHangRankData rank = GetPaiHangRankData(id - 1);
                    if (rank != null)
                    {
                        for (int j = 0; j < rank.RankList.Count; j++)
                        {
                            if (rank.RankList[j].Guid == Singleton<ObjManager>.Instance.MainPlayer.GUID)
                            {
                                // The ranking id doubles as its type here: combat-style ids
                                // compare LongParam1, all others IntParam1. For example, id 4 with
                                // LongParam1 5000 and goal 4000 lights the red point.
                                if(id == (int)EKaiFuPaiHang_Type.EType_ShenShou || 
                                    id == (int)EKaiFuPaiHang_Type.EType_Combat || 
                                    id == (int)EKaiFuPaiHang_Type.EType_Combat2)
                                {
                                    if(rank.RankList[j].LongParam1 >= typeTab.GoalList[0])
                                    {
                                        return true;
                                    }
                                }    
                                else
                                {
                                    if (rank.RankList[j].IntParam1 >= typeTab.GoalList[0])
                                    {
                                        return true;
                                    }
                                }
                              
                            }
                        }
                    }
                }
                

            }

        }

        return false;
    }


}
