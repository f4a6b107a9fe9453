using Shark;

/// <summary>An appearance wing gained; WingData tells the panel itself for the item-unlocked ones, the handler for the others.</summary>
public class GC_UpdateWingUnitHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateWingUnit ret = msg as GC_UpdateWingUnit;
        if (ret == null || ret.Unit == null)
        {
            return;
        }
        WingData vWingData = GameManager.gameManager.PlayerDataPool.WingData;
        vWingData.UpdateWingUnit(ret.Unit);
        Tab_WingTransmog tabWing = DataInstance<Tab_WingTransmog>.Instance.GetDataById(ret.Unit.Id);
        if (tabWing == null || tabWing.UnlockType != 1)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateWingChange, vWingData.WingId);
        }
    }
}
