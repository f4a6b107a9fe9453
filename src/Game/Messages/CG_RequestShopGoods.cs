/*
 * Request message 2800 sends the shop tab id as protobuf member 1; ShopIdSpecified turns true once
 * ShopId is assigned, even to 0.
 */
namespace Shark
{
    /// <summary>Asks the goods of a shop tab (Tab_ShopType id).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2800)]
    public class CG_RequestShopGoods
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
    }
}
