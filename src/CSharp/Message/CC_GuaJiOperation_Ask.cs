/*
 * Models the CG_GuaJiOperation_Ask contract, which has a required int Type in field 1 and an
 * optional long EquipGuid in field 2, each tracked by a setter-raised flag.
 */
using System;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.CG_GuaJiOperation_Ask)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GuaJiOperation_Ask
    {
        private bool TypeHasVal = false;
        public int _Type;
        private bool EquipGuidHasVal = false;
        public long _EquipGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set
            { _Type = value; TypeHasVal=true; }
        }
        public bool TypeSpecified
        {
            get { int dummy = this.Type; return TypeHasVal; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public long EquipGuid
        {
            get { return _EquipGuid; }
            set
            { _EquipGuid = value; EquipGuidHasVal=true; }
        }
        /// <summary>
        /// If EquipGuid is never assigned, this stays false and protobuf-net can leave field 2 out.
        /// Assigning 0 makes it true.
        /// </summary>
        public bool EquipGuidSpecified
        {
            get { long dummy = this.EquipGuid; return EquipGuidHasVal; }
        }
    }
}
