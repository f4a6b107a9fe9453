/*
 * Wraps one SMDSoulPowerData as optional protobuf field 1; DataSpecified is true only once the
 * setter has run with a non-null value.
 */
namespace Shark
{
    /// <summary>The player's whole soul-power data.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2612)]
    public class GC_SyncSoulPowerData
    {
        private bool DataHasVal = false;
        public SMDSoulPowerData _Data;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDSoulPowerData Data
        {
            get { return _Data; }
            set { _Data = value; DataHasVal = true; }
        }
        public bool DataSpecified { get { return _Data != null && DataHasVal; } }
    }
}
