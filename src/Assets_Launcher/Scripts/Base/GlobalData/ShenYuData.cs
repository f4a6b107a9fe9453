/*
 * Holds a player's client-side ShenYu state and answers red-point questions from it, together with
 * config tables and mission data. That state covers points, last week's figures, camp, the flag
 * list and recorded reward ids. Setters and the Add methods are fed from outside, while the
 * red-point methods only read. GetShenYuFengHaoId maps a point total to a title row:
 * CanShowSalaryRedPoint uses it on last week's points, and CheckRewardIsDone compares current
 * points with each row for RewardRedPoint. The racing checks read XingYuRacingManager state rather
 * than this object's fields.
 */
using System;
using System.Collections.Generic;
using Shark;
using Games.LogicObj;
using Games;
using UnityEngine;
using Games.Item;
using Games.GlobeDefine;

public class ShenYuData
{
    private int m_ShenYuPoint;
    public int ShenYuPoint
    {
        get { return m_ShenYuPoint; }
        set { m_ShenYuPoint = value; }
    }

    private int m_LastWeekPoint;
    public int LastWeekPoint
    {
        get { return m_LastWeekPoint; }
        set { m_LastWeekPoint = value; }
    }

    private int m_LastWeekResult;
    public int LastWeekResult
    {
        get { return m_LastWeekResult; }
        set { m_LastWeekResult = value; }
    }

    private int m_RedPoint;
    public int RedPoint
    {
        get { return m_RedPoint; }
        set { m_RedPoint = value; }
    }
    private int m_BluePoint;
    public int BluePoint
    {
        get { return m_BluePoint; }
        set { m_BluePoint = value; }
    }

    private int m_YellowPoint;
    public int YellowPoint
    {
        get { return m_YellowPoint; }
        set { m_YellowPoint = value; }
    }

    /// <summary>
    /// Reward ids recorded through AddShenYuReward; CheckRewardIsDone treats a title row whose
    /// SceneID appears here as already taken.
    /// </summary>
    List<int> m_lstShenYuReward;
    public List<int> ShenYuRewardList
    {
        get { return m_lstShenYuReward; }
    }

    /// <summary>
    /// Replaced as a whole by AddFlagData or patched one slot at a time by AddFlagUnitData.
    /// </summary>
    List<SMDShenYuFlagData> m_lstFlagData;

    int m_ShenYuMatchTime;
    public int ShenYuMatchTime
    {
        get { return m_ShenYuMatchTime; }
        set { m_ShenYuMatchTime = value; }
    }
    int m_GotoShenYuFlagIndex;
    public int GotoShenYuFlagIndex
    {
        get { return m_GotoShenYuFlagIndex; }
        set { m_GotoShenYuFlagIndex = value; }
    }

    int m_Camp;
    public int Camp
    {
        get { return m_Camp; }
        set { m_Camp = value; }
    }

    public List<SMDShenYuFlagData> FlagData
    {
        get { return m_lstFlagData; }
    }

    int m_ShenYuLevel = 0;
    public int ShenYuLevel
    {
        get { return m_ShenYuLevel; }
        set { m_ShenYuLevel = value; }
    }

    public List<CampData> vCampList = new List<CampData>();
    /// <summary>
    /// The lists must exist before CleanUp runs, because CleanUp clears them.
    /// </summary>
    public ShenYuData()
    {
        m_lstFlagData = new List<SMDShenYuFlagData>();
        m_lstShenYuReward = new List<int>();
        CleanUp();
    }

    /// <summary>
    /// Clears both lists, zeroes points, last week's figures, camp and match time, and sets the
    /// flag index to -1.
    /// </summary>
    void CleanUp()
    {
        m_lstFlagData.Clear();
        m_lstShenYuReward.Clear();
        m_GotoShenYuFlagIndex = -1;
        m_ShenYuPoint = 0;
        m_LastWeekPoint = 0;
        m_LastWeekResult = 0;
        m_Camp = 0;
        m_ShenYuMatchTime = 0;
    }

    public void AddShenYuReward(int nId)
    {
        m_lstShenYuReward.Add(nId);
    }

    /// <summary>
    /// Clears the list, then copies the entries one by one, so later changes to vData's list do not
    /// change this one, though both hold the same element objects.
    /// </summary>
    public void AddFlagData(List<SMDShenYuFlagData> vData)
    {
        m_lstFlagData.Clear();
        for (int i = 0; i < vData.Count; ++i)
        {
            m_lstFlagData.Add(vData[i]);
        }
    }

    /// <summary>
    /// Only overwrites an existing slot; an index at or past Count is ignored, so this never grows
    /// the list.
    /// </summary>
    public void AddFlagUnitData(SMDShenYuFlagData vData, int nIndex)
    {
        if (nIndex < m_lstFlagData.Count)
        {
            m_lstFlagData[nIndex] = vData;
        }
    }

    /// <summary>
    /// Flag positions are stored as pairs of client config rows: index n reads ids 3500 + 2n and
    /// 3501 + 2n, so n = 2 reads 3504 and 3505. If either row is missing, no path is built.
    /// </summary>
    public static void GotoShenYuFlagByIndex(int nIndex)
    {
        Tab_ClientConfig vTabPosX = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3500 + nIndex * 2);
        Tab_ClientConfig vTabPosZ = DataInstance<Tab_ClientConfig>.Instance.GetDataById(3501 + nIndex * 2);
        if (vTabPosX == null || vTabPosZ == null)
            return;

        AutoSearchPoint vPoint = new AutoSearchPoint(GameManager.gameManager.RunningScene, vTabPosX.Param, vTabPosZ.Param);
        // The two Param values become the target point in the running scene, and
        // AutoPathCaptureFlag is handed to BuildPath together with nIndex.
        GameManager.gameManager.AutoSearch.BuildPath(vPoint,true, true, 4.5f,AutoPathCaptureFlag, nIndex);
    }

    /// <summary>
    /// Returns false when the refresh time from TimeCheckHelp equals the value stored under
    /// EMD_ShenYuFengLu, and also when last week's points map to no title row or to id 1.
    /// </summary>
    public bool CanShowSalaryRedPoint()
    {
        int nRefreshTime = TimeCheckHelp.GetShenYuRefreshTime();
        int nRewardTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ShenYuFengLu);
        if (nRefreshTime == nRewardTime)
        {
            return false;
        }

        int nFengHaoId = GetShenYuFengHaoId(LastWeekPoint);
        var vTabData = DataInstance<Tab_ShenYuFengHaoBase>.Instance.GetDataById(nFengHaoId);
        if (vTabData == null || nFengHaoId == 1)
        {
            return false;
        }

        return true;
    }

    public bool bGetSalary = false;
    /// <summary>
    /// True as soon as any title row passes CheckRewardIsDone; the scan stops at the first such
    /// row.
    /// </summary>
    public bool RewardRedPoint()
    {
        bool bShowRed = false;

        var dicData = DataInstance<Tab_ShenYuFengHaoBase>.Instance.GetData();
        foreach (var it in dicData)
        {
            var vData = it.Value;
            if (CheckRewardIsDone(vData))
            {
                bShowRed = true;
                break;
            }
        }

        return bShowRed;
    }

    public bool RacingRewardRedPoint()
    {
        if (RacingMenPiaoRewardRedPoint() || RacingStarInfoRewardRedPoint())
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Checks two sources. The first is ticket bonus rows where today's count is strictly above
    /// Limit and the bonus is unclaimed. The second is ticket missions whose next unclaimed stage
    /// has been reached. The second loop still runs after the first finds a match, which leaves the
    /// result true.
    /// </summary>
    public bool RacingMenPiaoRewardRedPoint()
    {
        bool bShowRed = false;
        var menPiaoData = DataInstance<Tab_XingYuTicketBonus>.Instance.GetData();
        int coeff = GameManager.gameManager.XingYuRacingManager.DayGetMenPiao();
        foreach (var config in menPiaoData.Values)
        {
            if (coeff > config.Limit && !GameManager.gameManager.XingYuRacingManager.IsGetMenPiaoRewardById(config.ID))
            {
                bShowRed = true;
                break;
            }
        }

        var missionData = DataInstance<Tab_XingYuTicketMission>.Instance.GetData();
        Dictionary<int, SMDStarCraftMissionData> userMission = GameManager.gameManager.XingYuRacingManager.GetStarCraftMissionDataDic();
        foreach (var item in missionData.Values)
        {
            if (userMission.ContainsKey(item.ID))
            {
                if (userMission[item.ID].RewardStageIDs.Count < item.StageList.Count)
                {
                    int curProcess = userMission[item.ID].CurProgress;
                    // The number of claimed stages indexes the next threshold: with StageList {10,
                    // 20, 30}, one stage claimed and progress 22, threshold 20 is checked and the
                    // red point shows. Missions that have every stage claimed, or that are absent
                    // from the user data, are skipped.
                    int rewardStageID = item.StageList[userMission[item.ID].RewardStageIDs.Count];
                    if (curProcess >= rewardStageID)
                    {
                        bShowRed = true;
                        break;
                    }
                }
            }
        }

        return bShowRed;
    }

    public bool RacingStarInfoRewardRedPoint()
    {
        bool bShowRed = false;
        // Only a status of exactly 1 turns the red point on.
        List<SMDStarCraftStarStatus> starStatus = GameManager.gameManager.XingYuRacingManager.StarCraftUserReward.StarStatus;
        for (int i = 0; i < starStatus.Count; i++)
        {
            if (starStatus[i].StarIDRewardStatus == 1)
            {
                bShowRed = true;
                break;
            }
        }

        return bShowRed;
    }


    /// <summary>
    /// A row with SceneID 1 never counts, and neither does a row whose SceneID is already in the
    /// reward list. Any other row counts once current points reach its Point.
    /// </summary>
    bool CheckRewardIsDone(Tab_ShenYuFengHaoBase vData)
    {
        if (vData.SceneID == 1)
            return false;

        for (int i = 0; i < ShenYuRewardList.Count; ++i)
        {
            if (vData.SceneID == ShenYuRewardList[i])
            {
                return false;
            }
        }

        if (ShenYuPoint >= vData.Point)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Takes the flag index as the first argument through Convert.ToInt32, and returns at once on
    /// null or empty arguments. It then scans the object pool for group points whose config has
    /// Type 12 and a first ParamList entry equal to that index, stopping at the first match.
    /// </summary>
    public static void AutoPathCaptureFlag(params object[] param)
    {
        if (param == null)
            return;

        if (param.Length == 0)
            return;

        int param1 = Convert.ToInt32(param[0]);

        Obj_GroupPoint vTrigger = null;
        foreach (var obj in Singleton<ObjManager>.Instance.ObjPoolsValues)
        {
            if (obj.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_GROUPPOINT)
            {
                Obj_GroupPoint point = obj as Obj_GroupPoint;
                if (point != null)
                {
                    var config = DataInstance<Tab_GroupPoint>.Instance.GetDataById(point.GroupPointId);
                    if (config != null && config.Type == 12
                        && config.ParamList[0] == param1)
                    {
                        vTrigger = point;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Walks the title table in enumeration order and keeps the last key whose Point is at most
    /// nPoint, stopping at the first higher threshold, so rows must ascend by Point. With rows 1:0,
    /// 2:100 and 3:300, a total of 150 gives 2. If the first row's Point is above nPoint, the
    /// result is 0.
    /// </summary>
    public int GetShenYuFengHaoId(int nPoint)
    {
        int nFengHaoId = 0;
        var dicData = DataInstance<Tab_ShenYuFengHaoBase>.Instance.GetData();
        foreach (var it in dicData)
        {
            if(nPoint < it.Value.Point)
            {
                break;
            }
            nFengHaoId = it.Key;
        }
        return nFengHaoId;
    }
}
