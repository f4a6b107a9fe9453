/*
 * Wraps one SMDWingUnit, the element type of GC_SyncWingData.WingList, as optional field 1;
 * UnitSpecified needs the setter to have run and a non-null unit.
 */
namespace Shark
{
    /// <summary>An appearance wing gained or changed.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2405)]
    public class GC_UpdateWingUnit
    {
        private bool UnitHasVal = false;
        public SMDWingUnit _Unit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDWingUnit Unit
        {
            get { return _Unit; }
            set { _Unit = value; UnitHasVal = true; }
        }
        public bool UnitSpecified { get { return _Unit != null && UnitHasVal; } }
    }
}
