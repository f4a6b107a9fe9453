/*
 * Hands the whole viewed-player packet to RankManager.OnUpdatePlayerRankInfo; nothing else changes
 * here.
 */
using Shark;

public class GC_RankViewPlayerInfoHandler
{
    public static void Execute(object msg)
    {
        GC_RankViewPlayerInfo ret = msg as GC_RankViewPlayerInfo;
        if (ret == null)
        {
            return;
        }
        GameManager.gameManager.RankManager.OnUpdatePlayerRankInfo(ret);
    }
}
