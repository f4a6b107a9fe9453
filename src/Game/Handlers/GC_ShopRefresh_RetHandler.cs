/*
 * Passes the shop refresh result on through Event_ShopRefresh; PlayerData is not changed here.
 */
using System;
using System.Collections.Generic;
using Shark;

public class GC_ShopRefresh_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ShopRefresh_Ret ret = msg as GC_ShopRefresh_Ret;
        if (ret == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_ShopRefresh, ret.Result);
    }
}
