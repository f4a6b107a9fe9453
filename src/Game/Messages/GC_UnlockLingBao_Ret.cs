/*
 * Wraps the newly unlocked SMDLingBaoUnit as optional protobuf field 1; UnitSpecified is true only
 * after the setter has stored a non-null unit.
 */
namespace Shark
{
    /// <summary>A lingbao unlocked: the new lingbao.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2604)]
    public class GC_UnlockLingBao_Ret
    {
        private bool UnitHasVal = false;
        public SMDLingBaoUnit _Unit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDLingBaoUnit Unit
        {
            get { return _Unit; }
            set { _Unit = value; UnitHasVal = true; }
        }
        public bool UnitSpecified { get { return _Unit != null && UnitHasVal; } }
    }
}
