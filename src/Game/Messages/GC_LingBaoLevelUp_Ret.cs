/*
 * Carries one optional nested lingbao unit as protobuf-net tag 1, flagged by its setter.
 */
namespace Shark
{
    /// <summary>A lingbao levelled up: the lingbao as it is now.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2605)]
    public class GC_LingBaoLevelUp_Ret
    {
        private bool UnitHasVal = false;
        public SMDLingBaoUnit _Unit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDLingBaoUnit Unit
        {
            get { return _Unit; }
            set { _Unit = value; UnitHasVal = true; }
        }
        /// <summary>
        /// False if Unit was never set or was set to null.
        /// </summary>
        public bool UnitSpecified { get { return _Unit != null && UnitHasVal; } }
    }
}
