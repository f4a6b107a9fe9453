/*
 * Stores the VIP gift data when the answer carries it and fires Event_RecvVipHaoliData either way.
 */
using System;
using System.Collections.Generic;
using Shark;

public class GC_VipHaoli_RetHandler
{
    public static void Execute(object msg)
    {
        GC_VipHaoli_Ret ret = msg as GC_VipHaoli_Ret;
        if (ret == null)
        {
            return;
        }
        // Without Data the previous VipHaoliData is kept, yet listeners are still told an answer
        // arrived.
        if (ret.DataSpecified)
        {
            GameManager.gameManager.PlayerDataPool.VipHaoliData = ret.Data;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_RecvVipHaoliData);
    }
}
