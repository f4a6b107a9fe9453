using System.Collections.Generic;
using Shark;

/// <summary>The achievements' progress and status as the server sends them.</summary>
public class HonorData
{
    public enum eAchvState
    {
        UN_ACHIEVED = 0,
        ACHIEVED_BUT_NOT_DRAW = 1,
        ACHIEVED_AND_DRAWN = 2,
    }

    private readonly Dictionary<int, SMDAchievementUnitData> m_Achievements = new Dictionary<int, SMDAchievementUnitData>();

    /// <summary>True until the achievement list has been asked for once.</summary>
    public bool IsFirstTimeRequest = true;

    public void RequestAchievementList()
    {
        NetworkSystem.Instance.SendMessage(new CG_RequestAchievementList());
    }

    public void InitAchievementList(List<SMDAchievementUnitData> vList)
    {
        m_Achievements.Clear();
        for (int i = 0; i < vList.Count; i++)
        {
            m_Achievements[vList[i].Id] = vList[i];
        }
    }

    /// <summary>Updates the held entry in place (the items showing it keep it), or adds it.</summary>
    public void UpdateAchievement(SMDAchievementUnitData vUnit)
    {
        SMDAchievementUnitData held;
        if (m_Achievements.TryGetValue(vUnit.Id, out held))
        {
            held.Progress = vUnit.Progress;
            held.Status = vUnit.Status;
            return;
        }
        m_Achievements[vUnit.Id] = vUnit;
    }

    /// <summary>The achievement's data, null when the server has sent none for it.</summary>
    public SMDAchievementUnitData GetAchievement(int nId)
    {
        SMDAchievementUnitData data;
        return m_Achievements.TryGetValue(nId, out data) ? data : null;
    }
}
