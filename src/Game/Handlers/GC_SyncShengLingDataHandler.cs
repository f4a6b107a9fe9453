/*
 * ShengLing data lives inside PetData: FillShengLingData fills it from the packet, and only the
 * ShengLing red-point event fires afterwards.
 */
using System;
using Shark;

public class GC_SyncShengLingDataHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncShengLingData packet = msg as GC_SyncShengLingData;
        if (null == packet)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.PetData.FillShengLingData(packet.ShengLing);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShengLingRedPoint);
    }
}
