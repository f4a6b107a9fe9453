/*
 * Request message 2802 carries three ints: shopItemId (member 1), shopItemNum (member 2) and
 * moneyType (member 3). Each property writes its public backing field and raises a private flag,
 * and each Specified property returns that flag.
 */
namespace Shark
{
    /// <summary>Buys shopItemNum of a shop goods with the money type shown.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2802)]
    public class CG_ShopBuy_Ask
    {
        private bool shopItemIdHasVal = false;
        public int _shopItemId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int shopItemId
        {
            get { return _shopItemId; }
            set { _shopItemId = value; shopItemIdHasVal = true; }
        }
        public bool shopItemIdSpecified { get { return shopItemIdHasVal; } }

        private bool shopItemNumHasVal = false;
        /// <summary>
        /// The count is sent as given, with no check here for zero or negative values.
        /// </summary>
        public int _shopItemNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int shopItemNum
        {
            get { return _shopItemNum; }
            set { _shopItemNum = value; shopItemNumHasVal = true; }
        }
        public bool shopItemNumSpecified { get { return shopItemNumHasVal; } }

        /// <summary>
        /// moneyType is flagged separately, so if it is left unset moneyTypeSpecified is false and
        /// the value reads 0.
        /// </summary>
        private bool moneyTypeHasVal = false;
        public int _moneyType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int moneyType
        {
            get { return _moneyType; }
            set { _moneyType = value; moneyTypeHasVal = true; }
        }
        public bool moneyTypeSpecified { get { return moneyTypeHasVal; } }
    }
}
