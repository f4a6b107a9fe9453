using System;
using Shark;

/// <summary>All server-opening rankings at login: fills the pool and refreshes the ranking window on its tab.</summary>
public class GC_InitKaiFuPaiHangRankInfoHandler
{
    public static void Execute(Object msg)
    {
        GC_InitKaiFuPaiHangRankInfo data = msg as GC_InitKaiFuPaiHangRankInfo;
        if (data == null)
        {
            return;
        }
        PlayerData pool = GameManager.gameManager.PlayerDataPool;
        pool.InitKaiFuPaiHangRank(data.RankList);
        int nIndex = pool.CurKaiFuPaiHangIndex;
        if (nIndex > 0 && nIndex <= pool.GetKaiFuPaiHangRank().Count)
        {
            CEventManager.Instance.FireEvent<SMDKaiFuPaiHangRankData>(EEventType.Event_UpdateKaiFuActivity, pool.GetKaiFuPaiHangRank()[nIndex - 1]);
        }
    }
}
