using System;
using Shark;

/// <summary>One server-opening ranking (the answer to CG_GetKaiFuPaiHang_Ask): stores it and shows it in the ranking window.</summary>
public class GC_UpdateKaiFuPaiHangRankHandler
{
    public static void Execute(Object msg)
    {
        GC_UpdateKaiFuPaiHangRank data = msg as GC_UpdateKaiFuPaiHangRank;
        if (data == null || data.Rank == null)
        {
            return;
        }
        if (GameManager.gameManager.PlayerDataPool.UpdateKaiFuPaiHangRank(data.RankId, data.Rank) < 0)
        {
            LogModule.WarningLog("GC_UpdateKaiFuPaiHangRank: no Tab_KaiFuPaiHang row with RankId " + data.RankId);
            return;
        }
        CEventManager.Instance.FireEvent<SMDKaiFuPaiHangRankData>(EEventType.Event_UpdateKaiFuActivity, data.Rank);
    }
}
