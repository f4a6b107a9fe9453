/*
 * Keeps the latest recharge and consume ranking data from the server and works out each reward
 * row's state from it or from mission data. Ranking messages replace the stored data by kind, and
 * award messages patch the main player's entry in place. GetAwardItemStateById is the shared state
 * source for the award rows, the consume window and the two red-point checks. It returns -1 for
 * unknown, 0 for not reached, 1 for claimable and 2 for claimed, or the stored RewardStatus for
 * ranking rows.
 */
using System;
using Shark;
using UnityEngine;

public class ShenYuKuaFuData
{
    SMDShenYuRechargeRankData m_ShenYuRechargeData;
    SMDShenYuRechargeRankData m_ShenYuConsumeData;
    public SMDShenYuRechargeRankData ShenYuRechargeData
    {
        get { return m_ShenYuRechargeData; }
    }
    public SMDShenYuRechargeRankData ShenYuConsumeData
    {
        get { return m_ShenYuConsumeData; }
    }

    /// <summary>
    /// Consume follows Recharge and so equals 108. These values are matched against the table's
    /// tpye and the message RankKind.
    /// </summary>
    public enum ShenYuKuaFuType
    {
        Recharge = 107,
        Consume,
    }

    /// <summary>
    /// -1 until a window sets it; the consume window sets it to Consume.
    /// </summary>
    public int CurShenYuType = -1;

    /// <summary>
    /// Both holders start as empty objects so readers do not meet null before the first ranking
    /// message.
    /// </summary>
    public ShenYuKuaFuData()
    {
        CurShenYuType = -1;
        m_ShenYuRechargeData = new SMDShenYuRechargeRankData();
        m_ShenYuConsumeData = new SMDShenYuRechargeRankData();
    }

    /// <summary>
    /// Replaces the whole data set for the message's kind; any other kind is ignored.
    /// </summary>
    public void UpdateShenYuRechargeRankData(GC_RequestShenYuRechargeRank_Ret vMsg)
    {
        if (vMsg == null) return;

        if (vMsg.RankKind == (int)ShenYuKuaFuType.Recharge)
        {
            m_ShenYuRechargeData = vMsg.Data;
        }
        else if (vMsg.RankKind == (int)ShenYuKuaFuType.Consume)
        {
            m_ShenYuConsumeData = vMsg.Data;
        }
    }

    /// <summary>
    /// The config row decides which list to patch. Only the first main-player unit with the same
    /// AwardId gets the new state. An unknown id, or no such unit, leaves the data unchanged.
    /// </summary>
    public void UpdateShenYuRewardByMsg(GC_ShenYuRechargeRankAward_Ret vMsg)
    {
        if (vMsg == null) return;

        Tab_SYHRechargeAndConsumeCrossReward config = DataInstance<Tab_SYHRechargeAndConsumeCrossReward>.Instance.GetDataById(vMsg.AwardId);
        if (config == null) return;

        if (config.tpye == (int)ShenYuKuaFuType.Recharge)
        {
            for (int i = 0; i < m_ShenYuRechargeData.RankUnit.Count; i++)
            {
                if (IsMainPlayerData(m_ShenYuRechargeData.RankUnit[i].UserGuid) && m_ShenYuRechargeData.RankUnit[i].AwardId == vMsg.AwardId)
                {
                    m_ShenYuRechargeData.RankUnit[i].RewardStatus = vMsg.State;
                    break;
                }
            }
        }
        else if (config.tpye == (int)ShenYuKuaFuType.Consume)
        {
            for (int i = 0; i < m_ShenYuConsumeData.RankUnit.Count; i++)
            {
                if (IsMainPlayerData(m_ShenYuConsumeData.RankUnit[i].UserGuid) && m_ShenYuConsumeData.RankUnit[i].AwardId == vMsg.AwardId)
                {
                    m_ShenYuConsumeData.RankUnit[i].RewardStatus = vMsg.State;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Any type other than Recharge reads the consume data. Returns null when RankUnit is null or
    /// has no main-player entry.
    /// </summary>
    public SMDShenYuRechargeRankUnit GetMainPlayerRankUnit(int type)
    {
        if (type == (int)ShenYuKuaFuType.Recharge)
        {
            if (m_ShenYuRechargeData.RankUnit != null)
            {
                for (int i = 0; i < m_ShenYuRechargeData.RankUnit.Count; i++)
                {
                    if (IsMainPlayerData(m_ShenYuRechargeData.RankUnit[i].UserGuid))
                    {
                        return m_ShenYuRechargeData.RankUnit[i];
                    }
                }
            }
        }
        else
        {
            if (m_ShenYuConsumeData.RankUnit != null)
            {
                for (int i = 0; i < m_ShenYuConsumeData.RankUnit.Count; i++)
                {
                    if (IsMainPlayerData(m_ShenYuConsumeData.RankUnit[i].UserGuid))
                    {
                        return m_ShenYuConsumeData.RankUnit[i];
                    }
                }
            }
        }

        return null;
    }

    public bool IsMainPlayerData(long userId)
    {
        if (userId == Singleton<ObjManager>.Instance.MainPlayer.GUID)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// A rank of zero or below, such as the -1 the consume window passes, gives the unranked string
    /// 40000011; otherwise 40000021 is filled with the number.
    /// </summary>
    public string GetShowRankString(int rank)
    {
        if (rank <= 0)
        {
            return StrDictionary.GetClientDictionaryString(40000011);
        }

        return StrDictionary.GetClientDictionaryString(40000021, rank.ToString());
    }

    public int GetAwardItemStateById(int id)
    {
        Tab_SYHRechargeAndConsumeCrossReward config = DataInstance<Tab_SYHRechargeAndConsumeCrossReward>.Instance.GetDataById(id);
        if (config == null)
        {
            return -1;
        }

        // Ranking rows return a status only when the player's unit names this row as its AwardId;
        // otherwise they fall through to -1.
        if (config.acceptType == 1)
        {
            var data = GetMainPlayerRankUnit(config.tpye);
            if (data != null && config.ID == data.AwardId)
            {
                return data.RewardStatus;
            }
        }
        else
        {
            MissionContainer missions = GameManager.gameManager.MissionManager.Missions;
            if (config.tpye == (int)ShenYuKuaFuType.Recharge)
            {
                // Flag ids are offset by the row index, so a recharge row with index 2 checks flag
                // 1325, and consume rows use 1334 + index. A set flag returns 2 before the
                // accumulated amount is compared with valueMin.
                if (missions.GetMissionFlagById((EMissionFlagId)(1323 + config.index)))
                {
                    return 2;
                }
                else if (missions.GetMissionDataById(EMissionDataId.EMD_ShenYuRechargeYuanBao) >= config.valueMin)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else if (config.tpye == (int)ShenYuKuaFuType.Consume)
            {
                if (missions.GetMissionFlagById((EMissionFlagId)(1334 + config.index)))
                {
                    return 2;
                }
                else if (missions.GetMissionDataById(EMissionDataId.EMD_ShenYuConsumeYuanBao) >= config.valueMin)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// Returns false outside the window [start, end). Inside it, returns true when any recharge row
    /// in the server's recharge group is claimable.
    /// </summary>
    public bool CheckShenYuKuaFuRechargeRedPoint()
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;

        DateTime curTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        if (curTime < serverConfig.ShenYuRechargeStartTime || curTime >= serverConfig.ShenYuRechargeEndTime)
        {
            return false;
        }

        var data = DataInstance<Tab_SYHRechargeAndConsumeCrossReward>.Instance.GetData();
        foreach (var item in data)
        {
            if (item.Value.tpye != (int)ShenYuKuaFuType.Recharge)
                continue;

            if (item.Value.group != GameManager.gameManager.ServerCfg.ShenYuRechargeGrop)
                continue;

            if (GetAwardItemStateById(item.Value.ID) == 1)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same check as for recharge, using the consume window, the consume kind and the server's
    /// consume group.
    /// </summary>
    public bool CheckShenYuKuaFuConsumeRedPoint()
    {
        ServerConfig serverConfig = GameManager.gameManager.ServerCfg;

        DateTime curTime = new DateTime(ServerTimeHelper.CurServerTime * TimeSpan.TicksPerMillisecond);
        if (curTime < serverConfig.ShenYuConsumeStartTime || curTime >= serverConfig.ShenYuConsumeEndTime)
        {
            return false;
        }

        var data = DataInstance<Tab_SYHRechargeAndConsumeCrossReward>.Instance.GetData();
        foreach (var item in data)
        {
            if (item.Value.tpye != (int)ShenYuKuaFuType.Consume)
                continue;

            if (item.Value.group != GameManager.gameManager.ServerCfg.ShenYuConsumeGrop)
                continue;

            if (GetAwardItemStateById(item.Value.ID) == 1)
            {
                return true;
            }
        }

        return false;
    }
}
