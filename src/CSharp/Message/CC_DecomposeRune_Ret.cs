/*
 * Models the GC_DecomposeRune_Ret contract, which has a repeated long field 1 and a required int
 * Exp in field 2.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_DecomposeRune_Ret)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_DecomposeRune_Ret
    {
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
        public List<long> RuneList = new List<long>();
        private bool ExpHasVal = false;
        public int _Exp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Exp
        {
            get { return _Exp; }
            set
            { _Exp = value; ExpHasVal=true; }
        }
        /// <summary>
        /// Reports only whether the Exp setter has run. An Exp of 0 set through the property still
        /// counts as specified.
        /// </summary>
        public bool ExpSpecified
        {
            get { int dummy = this.Exp; return ExpHasVal; }
        }
    }
}
