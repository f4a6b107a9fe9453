/*
 * Keeps a bag of CItem entries as an ordered list plus two lookups kept in step with it: one from
 * item guid to item, and one grouping items by data id and then by guid. Adds, slot replacements
 * and removals register or unregister entries through AddToDic and RemveFromDict, so slot-based
 * access reads the list while guid and data-id queries read the dictionaries. Server records
 * (SMDComItem, SMDEquipItem) either become new CItem objects or are merged into the entry that
 * already has the same guid. Several mutating paths fire Event_ShowRedPointOnBlood afterwards.
 * Equipment queries read each item's equip attribute row to find its component, and rings are
 * ranked by their order in the list.
 */
using System;
using System.Collections.Generic;
using Shark;

/// <summary>
/// 物品容器类
/// </summary>
namespace Games.Item
{
    public class CItemContainer
    {
        /// <summary>
        /// Item order here is the slot order used by GetItem and UpdateItem(slot, ...); whoever
        /// changes it directly must also keep m_itemguidDict and mDict in step.
        /// </summary>
        public List<CItem> m_Items = new List<CItem>();
        /// <summary>
        /// Capacity only; nothing in this class refuses to add items when it is reached.
        /// </summary>
        private int m_ContainerSize;
        /// <summary>
        /// 物品guid作为key
        /// </summary>
        private Dictionary<long, CItem> m_itemguidDict = new Dictionary<long, CItem>();
        /// <summary>
        /// dataId为key,guid-item为values的字典
        /// </summary>
        private Dictionary<int, Dictionary<long, CItem>> mDict = new Dictionary<int, Dictionary<long, CItem>>();

        /// <summary>
        /// Registers the item in both lookups. The same guid overwrites the earlier entry, and a
        /// data-id bucket is created the first time that id is seen.
        /// </summary>
        private void AddToDic(CItem item)
        {
            m_itemguidDict[item.ItemGuid] = item;

            if (!mDict.ContainsKey(item.ItemId))
            {
                mDict[item.ItemId] = new Dictionary<long, CItem>();
            }

            mDict[item.ItemId][item.ItemGuid] = item;
        }

        /// <summary>
        /// The guid entry is looked up first because it is the only way to learn which data-id
        /// bucket holds the item; the guid entry is removed last for the same reason. Emptied
        /// buckets are left in mDict, and an unknown guid is a no-op.
        /// </summary>
        private void RemveFromDict(long itemGuid)
        {
            if (m_itemguidDict.TryGetValue(itemGuid, out CItem item))
            {
                if (mDict.TryGetValue(item.ItemId, out Dictionary<long, CItem> itemGuids))
                {
                    itemGuids.Remove(itemGuid);
                }
            }

            m_itemguidDict.Remove(itemGuid);
        }

        private void ClearDict()
        {
            m_itemguidDict.Clear();
            mDict.Clear();
        }

        public List<CItem> ItemList
        {
            get
            {
                return m_Items;
            }
            set
            {
                // A non-null list is adopted by reference, not copied, and both lookups are
                // rebuilt from it; later direct changes to that list bypass the lookups.
                if(null != value)
                {
                    ClearDict();
                    m_Items = value;
                    for (int i = 0; i < m_Items.Count; i++)
                    {
                        AddToDic(m_Items[i]);
                    }
                }
                else
                {
                    // A null value empties the current list in place instead of replacing it, so
                    // callers still holding that list also see it emptied.
                    m_Items.Clear();
                    ClearDict();
                }
            }
        }
        public int ContainerSize
        {
            get
            {
                return m_ContainerSize;
            }
        }


        /// <summary>
        /// Field initializers already create the collections; the constructor makes sure they exist
        /// and start empty before the size is stored.
        /// </summary>
        public CItemContainer(int nSize)
        {
            m_ContainerSize = nSize;
            if(null == m_Items)
            {
                m_Items = new List<CItem>();
            }
            m_Items.Clear();
            if(null == m_itemguidDict)
            {
                m_itemguidDict = new Dictionary<long, CItem>();
            }
            m_itemguidDict.Clear();

            if(mDict == null)
            {
                mDict = new Dictionary<int, Dictionary<long, CItem>>();
            }
            mDict.Clear();

        }

        public void SetContainerSize(int nSize)
        {
            m_ContainerSize = nSize;
        }

        /// <summary>
        /// Free slots as capacity minus entries; with size 50 and 48 items this gives 2. It turns
        /// negative once the list holds more entries than the size.
        /// </summary>
        public int GetCanContainerSize()
        {
            return m_ContainerSize - m_Items.Count;
        }

        /// <summary>
        /// Out-of-range slots, including negative ones, yield null rather than throwing.
        /// </summary>
        public CItem GetItem(int slot)
        {
            if (slot >= 0 && slot < m_Items.Count)
            {
                return m_Items[slot];
            }
            return null;
        }

        /// <summary>
        /// Returns the first entry the data-id bucket enumerates, which is not tied to list order;
        /// null when the id is unknown or its bucket has been emptied.
        /// </summary>
        public CItem GetItemByItemId(int itemId)
        {
            CItem result = null;
            if (mDict.TryGetValue(itemId, out Dictionary<long, CItem> itemDict))
            {
                foreach (var item in itemDict)
                {
                    result = item.Value;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Like GetItemByItemId but skips unbound stacks; null if no bound stack of that id exists.
        /// </summary>
        public CItem GetBindItemByItemId(int itemId)
        {
            CItem result = null;
            if (mDict.TryGetValue(itemId, out Dictionary<long, CItem> itemDict))
            {
                foreach (var item in itemDict)
                {
                    var itemobj = item.Value;
                    if (itemobj.BindFlag)
                    {
                        result = itemobj;
                        break;
                    }
                }
            }
            return result;
        }

        public CItem GetItemByGuid(long guid)
        {
            // -1 is treated as "no guid" and short-circuits before the lookup.
            if (guid == -1)
            {
                return null;
            }

            if (m_itemguidDict.TryGetValue(guid, out CItem item))
            {
                return item;
            }
            return null;
        }

        /// <summary>
        /// Replaces the stored object with a fresh CItem built from the record. Unknown guids
        /// return without change, and the new object is written into the list slot, the guid lookup
        /// and the bucket of the old item's data id.
        /// </summary>
        public void UpdateItem(SMDEquipItem vEquip)
        {
            CItem modifyItem = new CItem(vEquip);
            if (!m_itemguidDict.TryGetValue(vEquip.ItemGuid, out CItem tOldItem))
            {
                return;
            }
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i].ItemGuid == vEquip.ItemGuid)
                {
                    m_Items[i] = modifyItem;
                    break;
                }
            }

            m_itemguidDict[vEquip.ItemGuid] = modifyItem;

            if (mDict.TryGetValue(tOldItem.ItemId, out Dictionary<long, CItem> itemDict))
            {
                itemDict[vEquip.ItemGuid] = modifyItem;
            }
        }

        /// <summary>
        /// 设置物品
        /// </summary>
        /// <param name="slot"></param>
        /// <param name="item"></param>
        public bool UpdateItem(int slot,CItem item)
        {
            // The old occupant is unregistered before the new item is registered, so the lookups
            // end up pointing only at the new one. Returns false and changes nothing for an
            // out-of-range slot.
            bool result = false;
            if (slot >= 0 && slot < m_Items.Count)
            {
                RemveFromDict(m_Items[slot].ItemGuid);
                m_Items[slot] = item;
                AddToDic(item);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 获取当前物品数量
        /// </summary>
        /// <returns></returns>
        public int GetItemCount()
        {
            int Count = 0;
            // Counts only entries whose IsValid() holds, so the result can be lower than
            // m_Items.Count.
            for (int index = 0; index < m_Items.Count; index++)
            {
                if (m_Items[index].IsValid())
                {
                    Count++;
                }
            }
            return Count;
        }

        /// <summary>
        /// 获取指定物品的数量
        /// </summary>
        /// <param name="dataid"></param>
        /// <returns></returns>
        public int GetItemCountByDataId(int dataid)
        {
            int itemCounts = 0;
            // Negative ids return 0. Sums the stack sizes of every guid under the id, so two
            // stacks of 10 and 5 give 15.
            if (dataid >= 0)
            {
                if (mDict.TryGetValue(dataid, out Dictionary<long, CItem> itemDict))
                {
                    foreach (var item in itemDict)
                    {
                        var itemobj = item.Value;
                        itemCounts += itemobj.m_nItemCount;
                    }
                }
            }
            return itemCounts;
        }

        /// <summary>
        /// 获取指定绑定物品的数量
        /// </summary>
        /// <param name="dataid"></param>
        /// <returns></returns>
        public int GetBindItemCountByDataId(int dataid)
        {
            // Same bucket walk as GetItemCountByDataId, but only bound stacks contribute.
            int itemCounts = 0;
            if (dataid >= 0)
            {
                if (mDict.TryGetValue(dataid, out Dictionary<long, CItem> itemDict))
                {
                    foreach (var item in itemDict)
                    {
                        var itemobj = item.Value;
                        if (itemobj.BindFlag)
                        {
                            itemCounts += itemobj.ItemCount;
                        }
                    }
                }
            }
            return itemCounts;
        }

        /// <summary>
        /// 获取指定钻石淬炼物品的数量
        /// </summary>
        /// <param name="dataid"></param>
        /// <returns></returns>
        public int GetCuiLianDiaByDataId(int dataid)
        {
            // Only stacks with a CuiLianLevel above 0 contribute to the total.
            int itemCounts = 0;
            if (dataid >= 0)
            {
                if (mDict.TryGetValue(dataid, out Dictionary<long, CItem> itemDict))
                {
                    foreach (var item in itemDict)
                    {
                        var itemobj = item.Value;
                        if (itemobj.CuiLianLevel > 0)
                        {
                            itemCounts += itemobj.ItemCount;
                        }
                    }
                }
            }
            return itemCounts;
        }

        /// <summary>
        /// 获取指定类型的物件数量
        /// </summary>
        /// <param name="nClassId">大类</param>
        /// <param name="nSubClassId">小类</param>
        /// <returns></returns>
        public int GetItemCountByClass(int nClassId, int nSubClassId)
        {
            var Count = 0;
            var nCount = m_Items.Count;
            // Scans the list, not the lookups, because class and subclass come from each item's
            // common table row; rows that are null are skipped.
            for (var index = 0; index < nCount; index++)
            {
                var CommonItemID = m_Items[index].GetCommonItemTab;
                if (CommonItemID != null && CommonItemID.ClassID == nClassId)
                {
                    if (CommonItemID.SubClassID == nSubClassId)
                    {
                        Count += m_Items[index].ItemCount;
                    }
                }
            }
            return Count;
        }

        //是否拥有该物品
        public bool IsHaveItem(int dataid)
        {
            // The count test matters because RemveFromDict leaves empty buckets behind, so the key
            // alone can exist with no items in it.
            if (dataid >= 0)
            {
                var Count = m_Items.Count;
                if (mDict.TryGetValue(dataid, out var dic))
                {
                    return dic.Count > 0;
                }
            }
            return false;
        }

        public bool IsHavaItem(long lGuid)
        {
            // Negative guids report false without a lookup.
            return (lGuid >= 0 && m_itemguidDict.ContainsKey(lGuid));
        }


        /// <summary>
        /// 获取指定物品的未绑定物品的数量
        /// </summary>
        /// <param name="dataid"></param>
        /// <returns></returns>
        public int GetUnBindItemCountByDataId(int dataid)
        {
            var itemCounts = 0;
            // Scans the list and sums only stacks with a matching id that are unbound and whose
            // ItemDealCD is not -1; negative ids return 0.
            if (dataid >= 0)
            {
                var maxCount = m_Items.Count;
                for (var index = 0; index < maxCount; index++)
                {
                    var itemTemp = m_Items[index];
                    if (itemTemp.ItemId == dataid && itemTemp.BindFlag == false && itemTemp.ItemDealCD != -1)
                    {
                        itemCounts += itemTemp.ItemCount;
                    }
                }
            }
            return itemCounts;
        }

        /// <summary>
        /// 设置指定物品的绑定标志位
        /// </summary>
        /// <param name="guidId">指定物品guid</param>
        /// <param name="flag">绑定标志位</param>
        /// <returns>成功或失败</returns>
        public bool SetBindItemFlagByGuidId(long guidId, bool flag)
        {
            bool result = false;
            // Changes the shared CItem object, so the list and both lookups see the new flag.
            // Returns false for an unknown guid.
            if (m_itemguidDict.TryGetValue(guidId, out CItem item))
            {
                item.BindFlag = flag;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 获得特定阶数和品质的装备数量
        /// </summary>
        /// <param name="nJieLvl">阶数</param>
        /// <param name="nQuality">品质(颜色)</param>
        /// <returns></returns>
        public int GetEquipCountByJieAndQuality(int nJieLvl, int nQuality)
        {
            int nCount = 0;
            int len = m_Items.Count;

            for (int i = 0; i < len; ++i)
            {
                // Only valid equipment that IsPlayerEquiped() reports as not equipped and that has
                // an equip attribute row is examined.
                if (m_Items[i].IsValid() && m_Items[i].IsEquipMent() && !m_Items[i].IsPlayerEquiped() && DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_Items[i].ItemId) != null)
                {
                    // Fields are cut from the decimal digits of ItemId. For ItemId 12345: tJie =
                    // 345 / 10 = 34, tQuality = 5, and tLv = 12345 / 1000 = 12.
                    int tJie = (m_Items[i].ItemId % 1000) / 10;
                    int tQuality = m_Items[i].ItemId % 10;
                    int tLv = m_Items[i].ItemId % 100000 / 1000;
                    // tPos keeps tLv only when it is 2, 8, 9 or 10 and is 0 otherwise, so the test
                    // below skips ids whose tLv is one of those four values.
                    int tPos = tLv == 8 ? 8 : tLv == 9 ? 9 : tLv == 10 ? 10 : tLv == 2 ? 2 : 0;
                    if (tPos != 8 && tPos != 9 && tPos != 10 && tPos != 2 && tJie == nJieLvl && nQuality == tQuality)
                    {
                        ++nCount;
                    }
                }
            }
            return nCount;
        }


        /// <summary>
        /// 根据物品id获取物品实例id
        /// </summary>
        /// <param name="dataID">物品id</param>
        /// <returns>物品实例id</returns>
        public long GetItemGuidByDataID(int dataID)
        {
            // Returns the guid of the first list entry with that data id, or -1 when none matches
            // or the id is negative.
            if (dataID >= 0)
            {
                var maxCount = m_Items.Count;
                for (var index = 0; index < maxCount; index++)
                {
                    var itemTemp = m_Items[index];
                    if (itemTemp.ItemId == dataID)
                    {
                        return itemTemp.ItemGuid;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 获取物品列表
        /// </summary>
        /// <returns></returns>
        public List<CItem> GetList()
        {
            // Returns the live list, not a copy; changes made through it are not reflected in the
            // lookups.
            return m_Items;
        }


        /// <summary>
        /// The list and both lookups are emptied together so no stale guid remains findable.
        /// </summary>
        public void ClearItem()
        {
            m_Items.Clear();
            ClearDict();
        }

        //同步物品列表
        public void AddItem(List<SMDComItem> lstItem)
        {
            int len = lstItem.Count;
            for (int i = 0; i < len; ++i)
            {
                this.AddItem(lstItem[i]);
            }
        }

        //同步装备列表
        public void AddItem(List<SMDEquipItem> lstEquip)
        {
            int len = lstEquip.Count;
            for (int i = 0; i < len; ++i)
            {
                this.AddItem(lstEquip[i]);
            }
        }

        /// <summary>
        /// orginCount receives the stack size held before the merge, or 0 when the guid is new. An
        /// existing entry is reset and reinitialized in place so references to it stay valid.
        /// </summary>
        public CItem AddItem(SMDComItem item, out int orginCount)
        {
            orginCount = 0;
            CItem citem = GetItemByGuid(item.ItemGuid);
            if (citem != null)
            {
                orginCount = citem.ItemCount;
                citem.CleanUp();
                citem.InitComItem(item);
            }
            else
            {
                citem = new CItem(item);
                m_Items.Add(citem);
                AddToDic(citem);
            }

            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
            return citem;
        }

        /// <summary>
        /// Same merge-by-guid as AddItem(SMDEquipItem), but it returns the resulting item and fires
        /// no event.
        /// </summary>
        public CItem AddEquip(SMDEquipItem equip)
        {
            CItem citem = GetItemByGuid(equip.ItemGuid);
            if (citem != null)
            {
                citem.CleanUp();
                citem.InitEquipItem(equip);
            }
            else
            {
                citem = new CItem(equip);
                m_Items.Add(citem);
                AddToDic(citem);
            }
            return citem;
        }

        /// <summary>
        /// 添加一个物品
        /// </summary>
        /// <param name="item"></param>
        public void AddItem(SMDComItem item)
        {
            // An existing guid is reinitialized in place; otherwise a new CItem is appended and
            // registered.
            CItem citem = GetItemByGuid(item.ItemGuid);
            if (citem != null)
            {
                citem.CleanUp();
                citem.InitComItem(item);
            }
            else
            {
                citem = new CItem(item);
                m_Items.Add(citem);
                AddToDic(citem);
            }

            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
        }

        /// <summary>
        /// 添加一个装备物品
        /// </summary>
        /// <param name="equip"></param>
        public void AddItem(SMDEquipItem equip)
        {
            CItem citem = GetItemByGuid(equip.ItemGuid);
            if (citem != null)
            {
                citem.CleanUp();
                citem.InitEquipItem(equip);
            }
            else
            {
                citem = new CItem(equip);
                m_Items.Add(citem);
                AddToDic(citem);
            }

            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
        }

        /// <summary>
        /// The cap of 20 is checked once before the loop, so a batch that starts below it is
        /// appended whole and can take the list past 20. Entries are appended without a guid check;
        /// a guid already present is added to the list again and the lookups point at the newer
        /// object.
        /// </summary>
        public void AddTmpComItem(List<SMDComItem> lstItem)
        {
            var maxTemporyBagItemCount = 20;
            if (m_Items.Count >= maxTemporyBagItemCount)
            {
                return;
            }
            int len = lstItem.Count;
            for (int i = 0; i < len; ++i)
            {
                var item = new CItem(lstItem[i]);
                m_Items.Add(item);
                AddToDic(item);
            }
        }

        /// <summary>
        /// Same rule as AddTmpComItem, for equipment records.
        /// </summary>
        public void AddTmpEquipItem(List<SMDEquipItem> lstItem)
        {
            var maxTemporyBagItemCount = 20;
            if (m_Items.Count >= maxTemporyBagItemCount)
            {
                return;
            }
            int len = lstItem.Count;
            for (int i = 0; i < len; ++i)
            {
                var item = new CItem(lstItem[i]);
                m_Items.Add(item);
                AddToDic(item);
            }
        }

        /// <summary>
        /// 删除一个物品
        /// </summary>
        /// <param name="nItemGuid"></param>
        /// <param name="nCount"></param>
        public CItem DeleteItem(long nItemGuid, int nCount = 1)
        {
            // When the stack holds no more than nCount the entry is removed; otherwise it shrinks.
            // A stack of 5 with nCount 2 becomes 3, while a stack of 2 with nCount 5 is removed.
            // The item is returned in both cases, and unlike the other removal overloads this one
            // fires no event.
            CItem nCItem = GetItemByGuid(nItemGuid);
            if (null != nCItem)
            {
                if (nCItem.ItemCount <= nCount)
                {
                    m_Items.Remove(nCItem);
                    RemveFromDict(nCItem.ItemGuid);
                }
                else
                {
                    nCItem.ItemCount = (nCItem.ItemCount - nCount);
                }
            }
            return nCItem;
        }

        /// <summary>
        /// Works like the guid overload but picks the stack through GetItemByItemId, whose choice
        /// among several stacks of the same id follows dictionary enumeration, and it fires the
        /// red-point event.
        /// </summary>
        public CItem DeleteItem(int nItemId, int nCount = 1)
        {
            CItem nCItem = GetItemByItemId(nItemId);
            if (null != nCItem)
            {
                if (nCItem.ItemCount <= nCount)
                {
                    m_Items.Remove(nCItem);
                    RemveFromDict(nCItem.ItemGuid);
                }
                else
                {
                    nCItem.ItemCount = (nCItem.ItemCount - nCount);
                }
                CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
            }
            return nCItem;
        }

        public CItem DeleteItem(CItem nItem)
        {
            // List removal by reference decides success; the lookups are cleared only when the
            // object was actually in the list, and null is returned otherwise.
            if (m_Items.Remove(nItem))
            {
                RemveFromDict(nItem.ItemGuid);
                CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
                return nItem;
            }
            return null;
        }

        /// <summary>
        /// 添加一个物品
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public CItem AddItem(CItem item, int nCount = 1)
        {
            if (item == null)
            {
                return null;
            }

            // A guid already present grows that stored stack by nCount and takes the new data id.
            // The argument is returned in both branches, not the stored instance.
            CItem tCItem = GetItemByGuid(item.ItemGuid);
            if (null != tCItem)
            {
                tCItem.ItemId = item.ItemId;
                tCItem.ItemCount = tCItem.ItemCount + nCount;
            }
            else
            {
                m_Items.Add(item);
                AddToDic(item);
            }
            //! 背包有更新要检查按钮红点
            CEventManager.Instance.FireEvent(EEventType.Event_ShowRedPointOnBlood);
            return item;
        }

        /// <summary>
        /// 把物品放入到容器中
        /// </summary>
        /// <param name="nCItem">要放入的物品</param>
        public void Insert2List(int index, CItem nCItem)
        {
            // Null is ignored. A guid already present only gains one count instead of being
            // inserted. Otherwise List.Insert places the item at index and throws when index is
            // negative or beyond the current count.
            if (nCItem == null)
            {
                return;
            }

            CItem tCItem = GetItemByGuid(nCItem.ItemGuid);
            if (null != tCItem)
            {
                tCItem.ItemId = nCItem.ItemId;
                tCItem.ItemCount = tCItem.ItemCount + 1;
            }
            else
            {
                m_Items.Insert(index, nCItem);
                AddToDic(nCItem);
            }
        }

        /// <summary>
        /// 获取已装备物品列表
        /// </summary>
        /// <returns></returns>
        public List<CItem> GetEquipedListByComponent(int nComponent)
        {
            // The list comes from MyListPool and should be recycled by the caller. The loop breaks
            // at the first match, so the list holds at most one item.
            List<CItem> list = MyListPool<CItem>.Get();
            for (int i = 0; i < ItemList.Count; i++)
            {
                CItem item = ItemList[i];
                if (item.GetEquipAttrTab != null && item.GetEquipAttrTab.Component == nComponent)
                {
                    list.Add(item);
                    break;
                }
            }
            return list;
        }

        /// <summary>
        /// 根据部位 获取已装备的物品
        /// </summary>
        /// <returns>返回已装备物品</returns>
        public CItem GetEquipedItemByComponent(int index)
        {
            CItem item = null;
            bool has2Ring = false;

            Tab_EquipAttr vEquipTab = null;
            int len = m_Items.Count;
            for (int i = 0; i < len; ++i)
            {
                item = m_Items[i];
                // An item's own m_vEquipInfo takes priority; the table row from GetEquipAttrTab is
                // the fallback.
                if (item.m_vEquipInfo == null)
                {
                    vEquipTab = item.GetEquipAttrTab;
                }
                else
                {
                    vEquipTab = item.m_vEquipInfo;
                }

                if (null != vEquipTab)
                {
                    if (vEquipTab.Component == index)
                    {
                        return item;
                    }
                    else if (has2Ring && index == (int)EItemComponent.ringsecond && vEquipTab.Component == (int)EItemComponent.ring)
                    {
                        return item;
                    }
                    else if (!has2Ring)
                    {
                        has2Ring = (vEquipTab.Component == (int)EItemComponent.ring);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Position of the item among the rings from GetEquipedRings. An item that is not found
        /// also yields 0, the same as the first ring. The pooled list is returned to the pool
        /// before returning.
        /// </summary>
        public int GetEquipRingIdx(CItem vItem)
        {
            int idx = 0;
            List<CItem> equipedList = GetEquipedRings();
            for (int i = 0; i < equipedList.Count; ++i)
            {
                if (equipedList[i] == vItem)
                {
                    idx = i;
                    break;
                }
            }
            MyListPool<CItem>.Recycle(equipedList);
            return idx;
        }

        /// <summary>
        /// 获取已装备物品列表
        /// </summary>
        /// <returns></returns>
        public List<CItem> GetEquipedRings()
        {
            // Caller owns the pooled list and should pass it to MyListPool.Recycle, as
            // GetEquipRingIdx and GetEquipComponetByGuId do.
            List<CItem> list = MyListPool<CItem>.Get();

            bool bValidCItem = false;
            var len = m_Items.Count;
            for (int i = 0; i < len; ++i)
            {
                if (m_Items[i].m_vEquipInfo == null)
                {
                    bValidCItem = (m_Items[i].GetEquipAttrTab != null);
                }
                else
                {
                    bValidCItem = true;
                }
                if (bValidCItem && m_Items[i].m_vEquipInfo.Component == (int)EItemComponent.ring)
                {
                    list.Add(m_Items[i]);
                    // Each ring found is also registered again in both lookups under its guid.
                    AddToDic(m_Items[i]);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the component of the first equipment entry with the guid, or -1 when none
        /// matches.
        /// </summary>
        public int GetEquipComponetByGuId(long lGuid)
        {
            bool bValidCItem = false;
            var len = m_Items.Count;
            for (int i = 0; i < len; ++i)
            {
                if (m_Items[i].m_vEquipInfo == null)
                {
                    bValidCItem = (m_Items[i].GetEquipAttrTab != null);
                }
                else
                {
                    bValidCItem = true;
                }

                if (bValidCItem && m_Items[i].m_nItemGuid == lGuid)
                {
                    if (m_Items[i].m_vEquipInfo.Component == (int)EItemComponent.ring)
                    {
                        // Rings are numbered by list order. With one ring the result is 8; with
                        // two, the first ring gives 8 and the second 9. Any other ring count, or a
                        // guid missing from that list, lets the scan continue and can end at -1.
                        // The finally block returns the pooled list to the pool on each of these
                        // paths.
                        List<CItem> list = GetEquipedRings();
                        try
                        {
                            if (list.Count == 1)
                            {
                                return 8;
                            }
                            else if (list.Count == 2)
                            {
                                for (int j = 0; j < list.Count; j++)
                                {
                                    if (list[j].m_nItemGuid == lGuid)
                                    {
                                        if (j == 0) return 8;
                                        else return 9;
                                    }
                                }
                            }
                        }
                        finally
                        {
                            MyListPool<CItem>.Recycle(list);
                        }
                    }
                    else
                    {
                        return m_Items[i].m_vEquipInfo.Component;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Sums StartCount over every entry with no validity or equipment filter.
        /// </summary>
        public int GetEquipStarCount()
        {
            int sum = 0;
            int len = m_Items.Count;
            for (int i = 0; i < len; ++i)
            {
                sum = sum + m_Items[i].StartCount;
            }
            return sum;
        }

        /// <summary>
        /// Exchange sort, ascending by remaining time, so the soonest-expiring entry ends at slot
        /// 0. It is O(n²), calls GetTmpItemRemainTime on every comparison, and does not keep the
        /// order of equal times. It only moves entries, so the guid lookups stay correct.
        /// </summary>
        public void SortTmpItem()
        {
            CItem tmpRes = null;
            int len = m_Items.Count;
            for (int i = 0; i < len; ++i)
            {
                for (int j = i + 1; j < len; ++j)
                {
                    if (m_Items[j].GetTmpItemRemainTime() < m_Items[i].GetTmpItemRemainTime())
                    {
                        tmpRes = m_Items[j];
                        m_Items[j] = m_Items[i];
                        m_Items[i] = tmpRes;
                    }
                }
            }
        }

        /// <summary>
        /// Unknown guids are silently ignored; the shared object is updated, so every view of the
        /// item sees the new use count.
        /// </summary>
        public void UpdateItemUseCount(long vGuid, int vCount)
        {
            CItem item = GetItemByGuid(vGuid);
            if (null != item)
            {
                item.ItemUseCount = vCount;
            }
        }

        /// <summary>
        /// Same in-place rule as UpdateItemUseCount, applied to the CuiLianLevel that
        /// GetCuiLianDiaByDataId filters on.
        /// </summary>
        public void SyncDiamondCuiLianLevel(long lGuid, int nLevel)
        {
            CItem nCItem = GetItemByGuid(lGuid);
            if (null != nCItem)
            {
                nCItem.CuiLianLevel = nLevel;
            }
        }
    }
}
