/*
 * Describes one goods entry as eight int protobuf-net members, tags 1 to 8. Five are required:
 * goods id, item id, price, money type and stock count. Discount, VIP level and VIP visibility are
 * marked IsRequired = false, so they may be missing from a received message. Every member has a
 * setter-driven flag, and for those three optional members the Specified property is the only way
 * to tell an absent value from one sent as 0.
 */
namespace Shark
{
    /// <summary>One goods of a shop tab: the item, its price, money type, discount (tenths, 10 = none), stock left (-1 no limit) and VIP rules.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class ShopGoodsInfo
    {
        private bool GoodsIdHasVal = false;
        public int _GoodsId;
        /// <summary>
        /// GoodsId keys the shop entry and ItemId the item it sells. They are separate keys, and
        /// nothing here stops one item from appearing under several goods ids.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int GoodsId
        {
            get { return _GoodsId; }
            set { _GoodsId = value; GoodsIdHasVal = true; }
        }
        public bool GoodsIdSpecified { get { return GoodsIdHasVal; } }

        private bool ItemIdHasVal = false;
        public int _ItemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }
        public bool ItemIdSpecified { get { return ItemIdHasVal; } }

        private bool PriceHasVal = false;
        public int _Price;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Price
        {
            get { return _Price; }
            set { _Price = value; PriceHasVal = true; }
        }
        public bool PriceSpecified { get { return PriceHasVal; } }

        private bool MoneyTypeHasVal = false;
        public int _MoneyType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int MoneyType
        {
            get { return _MoneyType; }
            set { _MoneyType = value; MoneyTypeHasVal = true; }
        }
        public bool MoneyTypeSpecified { get { return MoneyTypeHasVal; } }

        private bool DiscountHasVal = false;
        public int _Discount;
        /// <summary>
        /// When absent, Discount reads as 0 rather than as the no-discount value, so check
        /// DiscountSpecified before using it in a price.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int Discount
        {
            get { return _Discount; }
            set { _Discount = value; DiscountHasVal = true; }
        }
        public bool DiscountSpecified { get { return DiscountHasVal; } }

        private bool CountHasVal = false;
        public int _Count;
        /// <summary>
        /// A negative Count is representable and not rejected here, so check its sign before
        /// treating it as a remaining quantity.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; CountHasVal = true; }
        }
        public bool CountSpecified { get { return CountHasVal; } }

        private bool VipLvlHasVal = false;
        public int _VipLvl;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public int VipLvl
        {
            get { return _VipLvl; }
            set { _VipLvl = value; VipLvlHasVal = true; }
        }
        public bool VipLvlSpecified { get { return VipLvlHasVal; } }

        private bool VipVisibleHasVal = false;
        public int _VipVisible;
        /// <summary>
        /// VipVisible is an int, not a bool, and only its Specified flag says whether it was sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
        public int VipVisible
        {
            get { return _VipVisible; }
            set { _VipVisible = value; VipVisibleHasVal = true; }
        }
        public bool VipVisibleSpecified { get { return VipVisibleHasVal; } }
    }
}
