/*
 * Models the GC_DemountSpecialRune_Ret contract, which holds one required int Type in field 1. A
 * private flag records whether the Type setter has run.
 */
using System;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_DemountSpecialRune_Ret)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_DemountSpecialRune_Ret
    {
        private bool TypeHasVal = false;
        public int _Type;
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
    }
}
