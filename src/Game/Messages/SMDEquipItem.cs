/*
 * Identifies one equipment item by two required fields, a long ItemGuid and an int ItemId. Each
 * setter raises a HasVal flag that its Specified property returns, and the class has no Message
 * tag of its own.
 */
namespace Shark
{
    /// <summary>An equipment item: in the bag, in a role's equipment list, in treasure results.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDEquipItem
    {
        private bool ItemGuidHasVal = false;
        public long _ItemGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }
        public bool ItemGuidSpecified { get { return ItemGuidHasVal; } }

        private bool ItemIdHasVal = false;
        public int _ItemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }
        public bool ItemIdSpecified { get { return ItemIdHasVal; } }
    }
}
