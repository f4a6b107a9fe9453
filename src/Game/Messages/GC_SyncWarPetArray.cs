/*
 * Wraps one SMDWarPetArrayData as optional protobuf field 1; DataSpecified needs both an
 * assignment through Data and a non-null value.
 */
namespace Shark
{
    /// <summary>The war-pet array (tactics) changed.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2718)]
    public class GC_SyncWarPetArray
    {
        private bool DataHasVal = false;
        public SMDWarPetArrayData _Data;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDWarPetArrayData Data
        {
            get { return _Data; }
            set { _Data = value; DataHasVal = true; }
        }
        public bool DataSpecified { get { return _Data != null && DataHasVal; } }
    }
}
