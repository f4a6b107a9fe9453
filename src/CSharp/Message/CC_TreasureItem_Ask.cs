/*
 * Models the CG_TreasureItem_Ask contract, which holds one required int Type in field 1. A
 * setter-raised flag feeds its Specified property.
 */
using System;
using ProtoBuf;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.CG_TreasureItem_Ask)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_TreasureItem_Ask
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
