/*
 * Stores the shop's refresh settings in PlayerData and hands the goods list to
 * UpAndRedPointManager. It then fires the goods event and the shop red-point event.
 */
using System;
using System.Collections.Generic;
using Shark;

public class GC_ShopGoods_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ShopGoods_Ret ret = msg as GC_ShopGoods_Ret;
        if (ret == null)
        {
            return;
        }
        PlayerData data = GameManager.gameManager.PlayerDataPool;
        // Optional fields left out by the server become -1. For example, a packet without
        // RefreshType sets ShopRefreshType to -1 rather than to the field's default.
        data.ShopRefreshType = ret.RefreshTypeSpecified ? ret.RefreshType : -1;
        data.ShopRefreshTime = ret.RefreshTime;
        data.ShopCanRefreshByHand = ret.CanRefreshByHand;
        data.ShopRefreshByHandMoneyType = ret.RefreshMoneyTypeSpecified ? ret.RefreshMoneyType : -1;
        data.ShopRefreshByHandMoneyNum = ret.RefreshMoneyNum;
        // One copy goes both to the manager and to the event.
        List<ShopGoodsInfo> goods = new List<ShopGoodsInfo>(ret.Goods);
        GameManager.gameManager.UpAndRedPointManager.UpdateShangChengGoods(goods);
        CEventManager.Instance.FireEvent(EEventType.Event_ShopCheng, goods);
        CEventManager.Instance.FireEvent(EEventType.Event_ShopRedPoint);
    }
}
