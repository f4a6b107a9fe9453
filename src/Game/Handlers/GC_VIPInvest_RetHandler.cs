/*
 * Copies the VIP investment state from the server's answer into VIPInvestData and fires a claim or
 * buy event depending on OptType.
 */
using System;
using System.Collections.Generic;
using Shark;

public class GC_VIPInvest_RetHandler
{
    public static void Execute(object msg)
    {
        GC_VIPInvest_Ret ret = msg as GC_VIPInvest_Ret;
        if (ret == null)
        {
            return;
        }
        // OptType 2 answers a claimed day; anything else (sync, buy) the investment itself
        VIPInvestData data = GameManager.gameManager.PlayerDataPool.VIPInvestData;
        // All five fields are written on every answer, whatever OptType is, so the pool mirrors
        // the latest server state.
        data.VIPInvestStartTime = ret.VIPInvestStartTime;
        data.VIPInvestType = ret.VIPInvestType;
        data.InvestTags = ret.InvestTags;
        data.RefreshType = ret.RefreshType;
        data.ResidueInvestDays = ret.ResidueInvestDays;
        CEventManager.Instance.FireEvent(ret.OptType == 2 ? EEventType.Event_UpdateVIPInvestByGet : EEventType.Event_UpdateVIPInvestByBuy);
    }
}
