/*
 * Removes a count of an item from the backpack by its GUID. When the deletion takes effect, it
 * refreshes the backpack items and the blood red point.
 */
using System;
using System.Collections.Generic;
using Shark;

public class GC_DelItemHandler
{
    public static void Execute(object msg)
    {
        GC_DelItem ret = msg as GC_DelItem;
        if (ret == null)
        {
            return;
        }
        // A null result from DeleteItem counts as nothing deleted, and then neither event fires.
        if (GameManager.gameManager.PlayerDataPool.BackPack.DeleteItem(ret.ItemGuid, ret.Count) != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateBackPackItem);
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
        }
    }
}
