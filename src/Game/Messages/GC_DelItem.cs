/*
 * Carries a required 64-bit item guid and a required int count as protobuf-net tags 1 and 2.
 */
namespace Shark
{
    /// <summary>Count of an item stack of the bag used up or removed.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2815)]
    public class GC_DelItem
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

        private bool CountHasVal = false;
        public int _Count;
        /// <summary>
        /// No sign or range check is made, so any int, including 0 or a negative number, is stored
        /// and flagged as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; CountHasVal = true; }
        }
        public bool CountSpecified { get { return CountHasVal; } }
    }
}
