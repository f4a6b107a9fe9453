/*
 * Carries one required int, the shop tab id, for protobuf-net as tag 1.
 */
namespace Shark
{
    /// <summary>Refreshes a shop tab by hand, paying the refresh price.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2801)]
    public class CG_ShopRefresh_Ask
    {
        private bool ShopTypeIdHasVal = false;
        public int _ShopTypeId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ShopTypeId
        {
            get { return _ShopTypeId; }
            // Setting even 0 marks the value as given, so ShopTypeIdSpecified turns true.
            set { _ShopTypeId = value; ShopTypeIdHasVal = true; }
        }
        public bool ShopTypeIdSpecified { get { return ShopTypeIdHasVal; } }
    }
}
