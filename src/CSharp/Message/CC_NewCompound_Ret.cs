/*
 * Models the GC_NewCompound_Ret contract with four bool or int members: a required ItemId (1),
 * Result (2) and IsEquipCompound (3), and an optional IsPeiShiCompound (4). Each member has a
 * private flag raised by its setter and exposed through a Specified property. No flag affects
 * another.
 */
namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_NewCompound_Ret)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_NewCompound_Ret
    {
        /// <summary>
        /// All four flags start false. A property setter raises its own flag whatever value it
        /// assigns, so a false Result set through Result still counts as present.
        /// </summary>
        private bool ItemIdHasVal = false;
        public int _ItemId;
        private bool ResultHasVal = false;
        public bool _Result;
        private bool IsEquipCompoundHasVal = false;
        public bool _IsEquipCompound;
        private bool IsPeiShiCompoundHasVal = false;
        public bool _IsPeiShiCompound;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set
            { _ItemId = value; ItemIdHasVal=true; }
        }
        public bool ItemIdSpecified
        {
            get { int dummy = this.ItemId; return ItemIdHasVal; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool Result
        {
            get { return _Result; }
            set
            { _Result = value; ResultHasVal=true; }
        }
        /// <summary>
        /// Stays false if only _Result is written, because writing the field directly skips the
        /// flag.
        /// </summary>
        public bool ResultSpecified
        {
            get { bool dummy = this.Result; return ResultHasVal; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public bool IsEquipCompound
        {
            get { return _IsEquipCompound; }
            set
            { _IsEquipCompound = value; IsEquipCompoundHasVal=true; }
        }
        public bool IsEquipCompoundSpecified
        {
            get { bool dummy = this.IsEquipCompound; return IsEquipCompoundHasVal; }
        }
        /// <summary>
        /// The only optional member here. Leaving it unset keeps IsPeiShiCompoundSpecified false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public bool IsPeiShiCompound
        {
            get { return _IsPeiShiCompound; }
            set
            { _IsPeiShiCompound = value; IsPeiShiCompoundHasVal=true; }
        }
        public bool IsPeiShiCompoundSpecified
        {
            get { bool dummy = this.IsPeiShiCompound; return IsPeiShiCompoundHasVal; }
        }
    }
}
