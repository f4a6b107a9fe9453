/*
 * Lists a shop tab's goods and how that tab refreshes, answering both a goods request and a
 * refresh. Only ShopId is a required tag. The five refresh fields are optional, each with a flag
 * raised by its setter and read by its Specified property. Goods is created empty with the object
 * and filled in place.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The goods of a shop tab and the tab's refresh rule, answering CG_RequestShopGoods or a refresh.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2810)]
    public class GC_ShopGoods_Ret
    {
        private bool ShopIdHasVal = false;
        public int _ShopId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ShopId
        {
            get { return _ShopId; }
            set { _ShopId = value; ShopIdHasVal = true; }
        }
        public bool ShopIdSpecified { get { return ShopIdHasVal; } }

        /// <summary>
        /// An empty list writes no entries for tag 2 and reads back as empty, never null.
        /// </summary>
        private readonly List<ShopGoodsInfo> _Goods = new List<ShopGoodsInfo>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.ShopGoodsInfo")]
        public List<ShopGoodsInfo> Goods
        {
            get { return _Goods; }
        }

        private bool RefreshTypeHasVal = false;
        /// <summary>
        /// RefreshType and RefreshTime are optional. When RefreshTypeSpecified is false the
        /// receiver gets 0, which should not be taken as a real rule.
        /// </summary>
        public int _RefreshType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int RefreshType
        {
            get { return _RefreshType; }
            set { _RefreshType = value; RefreshTypeHasVal = true; }
        }
        public bool RefreshTypeSpecified { get { return RefreshTypeHasVal; } }

        private bool RefreshTimeHasVal = false;
        public int _RefreshTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int RefreshTime
        {
            get { return _RefreshTime; }
            set { _RefreshTime = value; RefreshTimeHasVal = true; }
        }
        public bool RefreshTimeSpecified { get { return RefreshTimeHasVal; } }

        private bool CanRefreshByHandHasVal = false;
        /// <summary>
        /// CanRefreshByHand, RefreshMoneyType and RefreshMoneyNum are each optional on their own.
        /// Check each Specified flag before using a value, since a missing bool reads false and a
        /// missing int reads 0.
        /// </summary>
        public bool _CanRefreshByHand;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public bool CanRefreshByHand
        {
            get { return _CanRefreshByHand; }
            set { _CanRefreshByHand = value; CanRefreshByHandHasVal = true; }
        }
        public bool CanRefreshByHandSpecified { get { return CanRefreshByHandHasVal; } }

        private bool RefreshMoneyTypeHasVal = false;
        /// <summary>
        /// RefreshMoneyType and RefreshMoneyNum belong together as a kind of money and an amount.
        /// One can arrive without the other, so check both flags.
        /// </summary>
        public int _RefreshMoneyType;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public int RefreshMoneyType
        {
            get { return _RefreshMoneyType; }
            set { _RefreshMoneyType = value; RefreshMoneyTypeHasVal = true; }
        }
        public bool RefreshMoneyTypeSpecified { get { return RefreshMoneyTypeHasVal; } }

        private bool RefreshMoneyNumHasVal = false;
        public int _RefreshMoneyNum;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public int RefreshMoneyNum
        {
            get { return _RefreshMoneyNum; }
            set { _RefreshMoneyNum = value; RefreshMoneyNumHasVal = true; }
        }
        public bool RefreshMoneyNumSpecified { get { return RefreshMoneyNumHasVal; } }
    }
}
