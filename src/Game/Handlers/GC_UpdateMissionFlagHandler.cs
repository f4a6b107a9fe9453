using System;
using Shark;

/// <summary>Mission flags changed: stores them and refreshes the panels that read them (ShenYu rewards).</summary>
public class GC_UpdateMissionFlagHandler
{
    public static void Execute(Object msg)
    {
        GC_UpdateMissionFlag data = msg as GC_UpdateMissionFlag;
        if (data == null)
        {
            return;
        }
        MissionContainer missions = GameManager.gameManager.MissionManager.Missions;
        int nCount = Math.Min(data.Ids.Count, data.Values.Count);
        for (int i = 0; i < nCount; i++)
        {
            missions.SetMissionFlagById((EMissionFlagId)data.Ids[i], data.Values[i]);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ShenYuKuaFuRankAwardUpdate);
    }
}
