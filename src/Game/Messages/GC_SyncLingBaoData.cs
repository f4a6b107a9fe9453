/*
 * Wraps one SMDLingBaoData as protobuf field 1; the setter raises DataHasVal, and DataSpecified is
 * true only after an assignment of a non-null value.
 */
namespace Shark
{
    /// <summary>The player's whole lingbao data.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2603)]
    public class GC_SyncLingBaoData
    {
        private bool DataHasVal = false;
        public SMDLingBaoData _Data;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDLingBaoData Data
        {
            get { return _Data; }
            set { _Data = value; DataHasVal = true; }
        }
        public bool DataSpecified { get { return _Data != null && DataHasVal; } }
    }
}
