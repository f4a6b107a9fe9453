/*
 * Models the CG_OpenTreasureItemPanel_Ask contract, which holds one required int Type in field 1.
 * A setter-raised flag feeds its Specified property.
 */
using System;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.CG_OpenTreasureItemPanel_Ask)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_OpenTreasureItemPanel_Ask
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
