namespace Games.Item
{
    /// <summary>One item stack of a bag or an equipment slot.</summary>
    public class CItem
    {
        public long m_nItemGuid = -1;
        public int m_nItemId = -1;
        public int m_nItemCount;

        public long ItemGuid
        {
            get { return m_nItemGuid; }
            set { m_nItemGuid = value; }
        }

        public int ItemId
        {
            get { return m_nItemId; }
            set { m_nItemId = value; }
        }

        public int ItemCount
        {
            get { return m_nItemCount; }
            set { m_nItemCount = value; }
        }

        public bool BindFlag;
        public int CuiLianLevel;
        public int ItemDealCD;
        public int ItemUseCount;
        public int StartCount;
        /// <summary>True when the item's tip shows where to get it.</summary>
        public bool ItemShowGetPath;
        public long ActiveTime = -1;
        // the equipment row of an equipment item, set when it comes from the server as equipment
        public Shark.Tab_EquipAttr m_vEquipInfo;

        public CItem()
        {
        }

        public CItem(Shark.SMDComItem item)
        {
            InitComItem(item);
        }

        public CItem(Shark.SMDEquipItem equip)
        {
            InitEquipItem(equip);
        }

        public Shark.Tab_CommonItem GetCommonItemTab
        {
            get { return Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(m_nItemId); }
        }

        public Shark.Tab_EquipAttr GetEquipAttrTab
        {
            get { return Shark.DataInstance<Shark.Tab_EquipAttr>.Instance.GetDataById(m_nItemId); }
        }

        /// <summary>The item's quality (Tab_CommonItem), -1 for an item without a row.</summary>
        public int GetQuality()
        {
            Shark.Tab_CommonItem tab = GetCommonItemTab;
            return tab != null ? tab.Quality : -1;
        }

        /// <summary>The item's name (Tab_CommonItem), empty for an item without a row.</summary>
        public string GetName()
        {
            Shark.Tab_CommonItem tab = GetCommonItemTab;
            return tab != null ? tab.Name : string.Empty;
        }

        public void InitComItem(Shark.SMDComItem item)
        {
            m_nItemGuid = item.ItemGuid;
            m_nItemId = item.ItemId;
            m_nItemCount = item.ItemCount;
            BindFlag = item.BindFlag;
            ItemDealCD = item.ItemDealCD;
            ItemUseCount = item.ItemUseCount;
            ActiveTime = item.ActiveTimeSpecified ? item.ActiveTime : -1;
        }

        public void InitEquipItem(Shark.SMDEquipItem equip)
        {
            m_nItemGuid = equip.ItemGuid;
            m_nItemId = equip.ItemId;
            m_nItemCount = 1;
            m_vEquipInfo = GetEquipAttrTab;
        }

        public void CleanUp()
        {
            m_nItemGuid = -1;
            m_nItemId = -1;
            m_nItemCount = 0;
            BindFlag = false;
            CuiLianLevel = 0;
            ItemDealCD = 0;
            ItemUseCount = 0;
            StartCount = 0;
            ActiveTime = -1;
            ItemShowGetPath = false;
            m_vEquipInfo = null;
        }

        public bool IsValid()
        {
            return m_nItemId >= 0 && m_nItemCount > 0;
        }

        // a gem: an item with a diamond attribute row
        public bool IsDiamond()
        {
            return m_nItemId >= 0 && Shark.DataInstance<Shark.Tab_DiamondAttribute>.Instance.GetDataById(m_nItemId) != null;
        }

        public bool IsEquipMent()
        {
            return m_vEquipInfo != null || GetEquipAttrTab != null;
        }

        // an item of the main player's equipment slots, not of the bag
        public bool IsPlayerEquiped()
        {
            GameManager gm = GameManager.gameManager;
            return gm != null && gm.PlayerDataPool != null && gm.PlayerDataPool.EquipPack.IsHavaItem(m_nItemGuid);
        }

        // a timed guardian item whose time is over
        public bool IsShouHuTimeOut()
        {
            return ActiveTime >= 0 && GetTmpItemRemainTime() <= 0;
        }

        // milliseconds left before a timed item expires; long.MaxValue for an item without limit
        public long GetTmpItemRemainTime()
        {
            if (ActiveTime < 0)
            {
                return long.MaxValue;
            }
            long remain = ActiveTime - ServerTimeHelper.CurServerTime;
            return remain > 0 ? remain : 0;
        }
    }
}
