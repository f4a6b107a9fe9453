/*
 * Overwrites the pooled VIP level with the server's value and fires Event_UpdateVipUIPanel so VIP
 * panels redraw.
 */
using System;
using Shark;

public class GC_SyncVipLevelHandler
{
    public static void Execute(Object msg)
    {
        GC_SyncVipLevel packet = msg as GC_SyncVipLevel;
        if (null == packet)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.VipLvl = packet.VipLevel;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateVipUIPanel);
    }
}
