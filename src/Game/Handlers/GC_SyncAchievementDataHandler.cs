/*
 * Replaces the honor achievement list with the server's data through InitAchievementList, then
 * fires Event_UpdatePanelByAchievementList.
 */
using System;
using Shark;

public class GC_SyncAchievementDataHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncAchievementData packet = msg as GC_SyncAchievementData;
        if (null == packet)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.HonorData.InitAchievementList(packet.Achievement);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePanelByAchievementList);
    }
}
