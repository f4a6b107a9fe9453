using System;
using Shark;

/// <summary>Mission data values changed: stores them and refreshes the panels that read them (review reward, ShenYu rewards).</summary>
public class GC_UpdateMissionDataHandler
{
    public static void Execute(Object msg)
    {
        GC_UpdateMissionData data = msg as GC_UpdateMissionData;
        if (data == null)
        {
            return;
        }
        MissionContainer missions = GameManager.gameManager.MissionManager.Missions;
        int nCount = Math.Min(data.Ids.Count, data.Values.Count);
        for (int i = 0; i < nCount; i++)
        {
            missions.SetMissionDataById((EMissionDataId)data.Ids[i], data.Values[i]);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ReviewBtnUpdate);
        CEventManager.Instance.FireEvent(EEventType.Event_ShenYuKuaFuRankAwardUpdate);
    }
}
