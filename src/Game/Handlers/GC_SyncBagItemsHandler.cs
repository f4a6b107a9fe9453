/*
 * Rebuilds the backpack from a server sync. It empties the bag, sets its size, adds the items and
 * then the equipment, and fires the bag-size and item events.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Shark;

public class GC_SyncBagItemsHandler
{
    public static void Execute(object msg)
    {
        GC_SyncBagItems ret = msg as GC_SyncBagItems;
        if (ret == null)
        {
            return;
        }
        CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        // Clearing first makes the sync replace the bag's content rather than add to it.
        bag.ClearItem();
        bag.SetContainerSize(ret.BagSize);
        bag.AddItem(ret.ItemList);
        bag.AddItem(ret.EquipList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBagSize);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateItem);
    }
}
