/*
 * Deletes a wing unit by id from WingData and announces the change with the current wing id.
 */
using Shark;

public class GC_DelWingUnitHandler
{
    public static void Execute(object msg)
    {
        GC_DelWingUnit ret = msg as GC_DelWingUnit;
        if (ret == null)
        {
            return;
        }
        WingData vWingData = GameManager.gameManager.PlayerDataPool.WingData;
        vWingData.DelWingUnit(ret.Id);
        // WingId is read after the deletion, so listeners get its value as it stands now.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingChange, vWingData.WingId);
    }
}
