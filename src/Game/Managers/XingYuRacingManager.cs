using System.Collections.Generic;
using Shark;

/// <summary>The XingYu star-map race of the session; made anew on each login and filled from the server's star-craft data.</summary>
public class XingYuRacingManager
{
    public const int FightClosedTipId = 1662962;

    private readonly List<SMDStarCraftStarUnit> m_StarData = new List<SMDStarCraftStarUnit>();
    private readonly Dictionary<int, SMDStarCraftStarUnit> m_StarDataDic = new Dictionary<int, SMDStarCraftStarUnit>();
    private readonly Dictionary<int, SMDStarCraftStarStatus> m_UserRewardDic = new Dictionary<int, SMDStarCraftStarStatus>();
    private readonly Dictionary<int, SMDStarCraftMissionData> m_MissionDataDic = new Dictionary<int, SMDStarCraftMissionData>();
    private readonly List<int> m_MenPiaoRewardIds = new List<int>();
    private SMDStarCraftUserReward m_StarCraftUserReward = new SMDStarCraftUserReward();
    private int m_DayGetMenPiao;
    private long m_FightStartTime;
    private long m_FightEndTime;

    /// <summary>The stars the guild holds or fights for.</summary>
    public List<SMDStarCraftStarUnit> StarData
    {
        get { return m_StarData; }
    }

    /// <summary>The guild's gathering call; null when none runs.</summary>
    public SMDStarCraftJiJie JiJieInfo { get; private set; }

    /// <summary>The tickets the player holds.</summary>
    public int MenPiaoNum { get; private set; }

    public SMDStarCraftUserReward StarCraftUserReward
    {
        get { return m_StarCraftUserReward; }
    }

    public Dictionary<int, SMDStarCraftStarUnit> GetStarDataDic()
    {
        return m_StarDataDic;
    }

    public Dictionary<int, SMDStarCraftStarStatus> GetStarCraftUserRewardDic()
    {
        return m_UserRewardDic;
    }

    public Dictionary<int, SMDStarCraftMissionData> GetStarCraftMissionDataDic()
    {
        return m_MissionDataDic;
    }

    /// <summary>The tickets the player got today.</summary>
    public int DayGetMenPiao()
    {
        return m_DayGetMenPiao;
    }

    public bool IsGetMenPiaoRewardById(int nId)
    {
        return m_MenPiaoRewardIds.Contains(nId);
    }

    /// <summary>True when the star fights are closed now (outside the server's fight time); tells the player when asked.</summary>
    public bool CheckFuncOpenTime(bool bShowTip)
    {
        if (m_FightEndTime <= 0)
        {
            return false;
        }
        long now = ServerTimeHelper.CurServerTime;
        bool bClosed = now < m_FightStartTime || now >= m_FightEndTime;
        if (bClosed && bShowTip)
        {
            MessageTipManager.ShowTips(FightClosedTipId);
        }
        return bClosed;
    }

    /// <summary>Takes the whole star-craft data the server sends.</summary>
    public void UpdateXingYuData(GC_SyncXingYuData msg)
    {
        m_StarData.Clear();
        m_StarDataDic.Clear();
        for (int i = 0; i < msg.StarData.Count; i++)
        {
            SetStar(msg.StarData[i]);
        }
        m_StarCraftUserReward = msg.UserReward ?? new SMDStarCraftUserReward();
        m_UserRewardDic.Clear();
        for (int i = 0; i < m_StarCraftUserReward.StarStatus.Count; i++)
        {
            m_UserRewardDic[m_StarCraftUserReward.StarStatus[i].StarID] = m_StarCraftUserReward.StarStatus[i];
        }
        m_MissionDataDic.Clear();
        for (int i = 0; i < msg.MissionData.Count; i++)
        {
            m_MissionDataDic[msg.MissionData[i].ID] = msg.MissionData[i];
        }
        m_MenPiaoRewardIds.Clear();
        m_MenPiaoRewardIds.AddRange(msg.MenPiaoRewardIds);
        JiJieInfo = msg.JiJieInfo;
        MenPiaoNum = msg.MenPiaoNum;
        m_DayGetMenPiao = msg.DayGetMenPiao;
        m_FightStartTime = msg.FightStartTime;
        m_FightEndTime = msg.FightEndTime;
    }

    /// <summary>A star taken (or updated) by the guild; it gets a reward status of its own if it has none.</summary>
    public void OccupyStar(SMDStarCraftStarUnit star)
    {
        if (star == null)
        {
            return;
        }
        SetStar(star);
        if (!m_UserRewardDic.ContainsKey(star.StarID))
        {
            SMDStarCraftStarStatus status = new SMDStarCraftStarStatus();
            status.StarID = star.StarID;
            status.StarIDRewardStatus = star.RewardStatus;
            m_StarCraftUserReward.StarStatus.Add(status);
            m_UserRewardDic[star.StarID] = status;
        }
    }

    private void SetStar(SMDStarCraftStarUnit star)
    {
        SMDStarCraftStarUnit old;
        if (m_StarDataDic.TryGetValue(star.StarID, out old))
        {
            m_StarData[m_StarData.IndexOf(old)] = star;
        }
        else
        {
            m_StarData.Add(star);
        }
        m_StarDataDic[star.StarID] = star;
    }
}
