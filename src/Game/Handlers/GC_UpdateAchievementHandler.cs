/*
 * Passes a single updated achievement unit to HonorData, ignoring packets without Unit, and fires
 * Event_UpdateInheritMission so inherit-mission views re-read it.
 */
using System;
using Shark;

public class GC_UpdateAchievementHandler
{
    public static void Execute(Object msg)
    {
        GC_UpdateAchievement packet = msg as GC_UpdateAchievement;
        if (null == packet)
        {
            return;
        }

        if (null == packet.Unit)
        {
            return;
        }
        GameManager.gameManager.PlayerDataPool.HonorData.UpdateAchievement(packet.Unit);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateInheritMission);
    }
}
