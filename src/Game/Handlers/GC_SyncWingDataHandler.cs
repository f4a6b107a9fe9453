/*
 * Applies a wing sync message to the player's WingData: a login sync rebuilds the levels, exp,
 * worn wing and owned wings, a later sync changes only what it carries, and both end in Pratise
 * with the message's levels and exp.
 */
using Shark;

/// <summary>At login (SyncCode.InitPlayerData) the whole wing data with the owned wings; later the levels as they change.</summary>
public class GC_SyncWingDataHandler
{
    public static void Execute(object msg)
    {
        GC_SyncWingData ret = msg as GC_SyncWingData;
        if (ret == null)
        {
            return;
        }
        WingData vWingData = GameManager.gameManager.PlayerDataPool.WingData;
        eWingBigLevel eBigLevel = (eWingBigLevel)ret.wingBigLevel;
        eWingSmallLevel eSmallLevel = (eWingSmallLevel)ret.wingSmallLevel;
        if (ret.syncCode == SyncCode.InitPlayerData)
        {
            vWingData.InitData(eBigLevel, eSmallLevel, ret.exp, ret.wingId);
            vWingData.InitWingUnits(ret.WingList);
        }
        else
        {
            // Only a message that carries the wing id replaces the worn wing; one without it keeps
            // the current one.
            if (ret.wingIdSpecified)
            {
                vWingData.WingId = ret.wingId;
            }
        }
        vWingData.Pratise(ret.syncCode, eBigLevel, eSmallLevel, ret.exp, ret.addExp);
    }
}
