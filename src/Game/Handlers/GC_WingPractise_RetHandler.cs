using Shark;

/// <summary>A break-through goes to WingData.Break; a promotion with props that succeeded updates the levels through Pratise.</summary>
public class GC_WingPractise_RetHandler
{
    public static void Execute(object msg)
    {
        GC_WingPractise_Ret ret = msg as GC_WingPractise_Ret;
        if (ret == null)
        {
            return;
        }
        WingData vWingData = GameManager.gameManager.PlayerDataPool.WingData;
        // A break-through goes to Break whatever its result.
        if (ret.type == (int)OprType.BREAK)
        {
            vWingData.Break(ret);
            return;
        }
        // A failed promotion leaves the levels unchanged.
        if (ret.result != 0)
        {
            return;
        }
        // A successful promotion updates the levels the same way as a server update sync.
        vWingData.Pratise(SyncCode.Update, (eWingBigLevel)ret.wingBigLevel, (eWingSmallLevel)ret.wingSmallLevel, ret.exp, ret.addExp);
    }
}
