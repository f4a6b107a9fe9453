/*
 * Applies an item change to the backpack: a plain item is added, equipment is updated or added by
 * GUID, and one backpack event follows.
 */
using System;
using System.Collections.Generic;
using Games.Item;
using Shark;

public class GC_UpdateItemHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateItem ret = msg as GC_UpdateItem;
        if (ret == null)
        {
            return;
        }
        CItemContainer bag = GameManager.gameManager.PlayerDataPool.BackPack;
        if (ret.ItemSpecified)
        {
            bag.AddItem(ret.Item);
        }
        if (ret.EquipSpecified)
        {
            // Looked up by ItemGuid so an equip the bag already holds is updated in place rather
            // than added a second time.
            if (bag.IsHavaItem(ret.Equip.ItemGuid))
            {
                bag.UpdateItem(ret.Equip);
            }
            else
            {
                bag.AddItem(ret.Equip);
            }
        }
        // Fires even when neither Item nor Equip is specified.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateBackPackItem);
    }
}
