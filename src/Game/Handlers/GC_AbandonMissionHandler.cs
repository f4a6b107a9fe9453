using System;
using Shark;

/// <summary>A mission was abandoned: the player no longer holds it.</summary>
public class GC_AbandonMissionHandler
{
    public static void Execute(Object msg)
    {
        GC_AbandonMission data = msg as GC_AbandonMission;
        if (data == null)
        {
            return;
        }
        GameManager.gameManager.MissionManager.Missions.RemoveMission(data.MissionId);
    }
}
