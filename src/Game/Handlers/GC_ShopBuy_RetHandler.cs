/*
 * Reports a shop purchase. On success the bought count goes to UpAndRedPointManager, and in every
 * case Event_ShopBuy carries the outcome.
 */
using System;
using System.Collections.Generic;
using Shark;

public class GC_ShopBuy_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ShopBuy_Ret ret = msg as GC_ShopBuy_Ret;
        if (ret == null)
        {
            return;
        }
        if (ret.Succ)
        {
            GameManager.gameManager.UpAndRedPointManager.UpdateShangChengGoodsCount(ret.ShopItemId, ret.Count);
        }
        // Fires on failure too, so listeners also learn of failed buys and their Result.
        CEventManager.Instance.FireEvent(EEventType.Event_ShopBuy, ret.Succ, ret.Result, ret.ShopItemId, ret.Count);
    }
}
