/*
 * Reports a purchase result: Succ, the error Result when the purchase failed, the goods id and its
 * stock left. Succ and ShopItemId are required tags. Result and Count are optional, so a receiver
 * checks ResultSpecified and CountSpecified before reading them.
 */
namespace Shark
{
    /// <summary>The result of CG_ShopBuy_Ask: success, the error code when it failed, the goods and its stock left.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2811)]
    public class GC_ShopBuy_Ret
    {
        private bool SuccHasVal = false;
        public bool _Succ;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool Succ
        {
            get { return _Succ; }
            set { _Succ = value; SuccHasVal = true; }
        }
        public bool SuccSpecified { get { return SuccHasVal; } }

        private bool ResultHasVal = false;
        /// <summary>
        /// Read Result only when Succ is false. On a success it can stay unset, and it then reads 0
        /// with ResultSpecified false.
        /// </summary>
        public int _Result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified { get { return ResultHasVal; } }

        private bool ShopItemIdHasVal = false;
        public int _ShopItemId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int ShopItemId
        {
            get { return _ShopItemId; }
            set { _ShopItemId = value; ShopItemIdHasVal = true; }
        }
        public bool ShopItemIdSpecified { get { return ShopItemIdHasVal; } }

        private bool CountHasVal = false;
        /// <summary>
        /// Count is the stock left for ShopItemId. A value of 0 with CountSpecified true means none
        /// is left, while CountSpecified false means no count was given.
        /// </summary>
        public int _Count;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; CountHasVal = true; }
        }
        public bool CountSpecified { get { return CountHasVal; } }
    }
}
