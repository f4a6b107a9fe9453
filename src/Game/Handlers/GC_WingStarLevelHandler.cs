/*
 * Sets the star level of the wing with Id, then fires Event_UpdateWingChange with WingData's
 * WingId rather than the changed wing's Id.
 */
using Shark;

public class GC_WingStarLevelHandler
{
    public static void Execute(object msg)
    {
        GC_WingStarLevel ret = msg as GC_WingStarLevel;
        if (ret == null)
        {
            return;
        }
        WingData vWingData = GameManager.gameManager.PlayerDataPool.WingData;
        vWingData.SetWingStarLevelList(ret.Id, ret.StarLevel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingChange, vWingData.WingId);
    }
}
