/*
 * Models the GC_GuaJiSet_Ret contract, which has two required ints: Type in field 1 and
 * GuajiSetValue in field 2. Each has a private flag that only its own setter raises.
 */
using System;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_GuaJiSet_Ret)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GuaJiSet_Ret
    {
        private bool TypeHasVal = false;
        public int _Type;
        private bool GuajiSetValueHasVal = false;
        public int _GuajiSetValue;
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

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int GuajiSetValue
        {
            get { return _GuajiSetValue; }
            set
            { _GuajiSetValue = value; GuajiSetValueHasVal=true; }
        }
        /// <summary>
        /// Independent of the Type flag. Setting only Type leaves this false.
        /// </summary>
        public bool GuajiSetValueSpecified
        {
            get { int dummy = this.GuajiSetValue; return GuajiSetValueHasVal; }
        }
    }
}
