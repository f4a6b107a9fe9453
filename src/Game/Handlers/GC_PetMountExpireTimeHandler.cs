/*
 * Stores one mount's new expiry time through UdpateExpireData, then fires Event_UpdatePetData with
 * no argument.
 */
using System;
using Shark;

public class GC_PetMountExpireTimeHandler
{
    public static void Execute(Object msg)
    {
        GC_PetMountExpireTime packet = msg as GC_PetMountExpireTime;
        if (null == packet)
        {
            return;
        }

        GameManager.gameManager.PlayerDataPool.PetData.UdpateExpireData(packet.MountId, packet.ExpireTime);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetData);
    }
}
