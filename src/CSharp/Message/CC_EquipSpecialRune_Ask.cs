/*
 * Models the CG_EquipSpecialRune_Ask contract, which has a required long Guid in field 1 and a
 * required int Type in field 2, each guarded by its own flag.
 */
using System;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.CG_EquipSpecialRune_Ask)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_EquipSpecialRune_Ask
    {
        private bool GuidHasVal = false;
        public long _Guid;
        private bool TypeHasVal = false;
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set
            { _Guid = value; GuidHasVal=true; }
        }
        /// <summary>
        /// Reports the Guid flag alone. A message built with only Type assigned reports false here.
        /// </summary>
        public bool GuidSpecified
        {
            get { long dummy = this.Guid; return GuidHasVal; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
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
    }
}
