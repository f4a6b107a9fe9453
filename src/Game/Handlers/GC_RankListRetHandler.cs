/*
 * Passes a ranking list, with its id and group, to RankManager; no event fires here.
 */
using Shark;

public class GC_RankListRetHandler
{
    public static void Execute(object msg)
    {
        GC_RankListRet ret = msg as GC_RankListRet;
        if (ret == null)
        {
            return;
        }
        GameManager.gameManager.RankManager.OnGetRankList(ret.Id, ret.Group, ret.RankList);
    }
}
