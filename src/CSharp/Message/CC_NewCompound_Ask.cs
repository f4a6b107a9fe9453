/*
 * Models the CG_NewCompound_Ask contract: a required int ItemId (1), an optional bool
 * IsAllCompound (2), a required bool IsEquipCompound (3), a repeated long MaterialEquip (4) and an
 * optional bool IsPeiShiCompound (5). Each scalar pairs a public backing field with a private
 * flag, and only the property setter raises that flag. The Specified properties report those flags
 * to protobuf-net.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.CG_NewCompound_Ask)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_NewCompound_Ask
    {
        /// <summary>
        /// Each HasVal flag starts false and is raised only by its property setter, never by
        /// writing the public underscore field.
        /// </summary>
        private bool ItemIdHasVal = false;
        public int _ItemId;
        private bool IsAllCompoundHasVal = false;
        public bool _IsAllCompound;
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

        /// <summary>
        /// Optional field. Until the setter runs, IsAllCompoundSpecified stays false and the member
        /// counts as absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public bool IsAllCompound
        {
            get { return _IsAllCompound; }
            set
            { _IsAllCompound = value; IsAllCompoundHasVal=true; }
        }
        public bool IsAllCompoundSpecified
        {
            get { bool dummy = this.IsAllCompound; return IsAllCompoundHasVal; }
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
        /// Repeated long field 4 sits between fields 3 and 5 in declaration order. It starts as an
        /// empty list, so there are no entries to write until items are added.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.long")]
        public List<long> MaterialEquip = new List<long>();
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public bool IsPeiShiCompound
        {
            get { return _IsPeiShiCompound; }
            set
            { _IsPeiShiCompound = value; IsPeiShiCompoundHasVal=true; }
        }
        /// <summary>
        /// Setting IsPeiShiCompound to false through the property still makes this true. Only
        /// leaving the property unset keeps it false.
        /// </summary>
        public bool IsPeiShiCompoundSpecified
        {
            get { bool dummy = this.IsPeiShiCompound; return IsPeiShiCompoundHasVal; }
        }
    }
}
