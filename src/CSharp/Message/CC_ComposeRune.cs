/*
 * Models the GC_ComposeRune contract, which has a repeated long field 2, a required
 * SMDRuneDataUnit field 1 and a required int field 3. The fields are declared in a different order
 * from their numbers, and only the numbers identify a field on the wire.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_ComposeRune)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ComposeRune
    {
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.long")]
        public List<long> RemoveList = new List<long>();
        private bool RuneUnitHasVal = false;
        public SMDRuneDataUnit _RuneUnit;
        private bool ExpHasVal = false;
        public int _Exp;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public SMDRuneDataUnit RuneUnit
        {
            get { return _RuneUnit; }
            set
            { _RuneUnit = value; RuneUnitHasVal=true; }
        }
        /// <summary>
        /// Unlike the value-typed members, this also needs a non-null RuneUnit. Assigning null
        /// raises the flag but still reports false.
        /// </summary>
        public bool RuneUnitSpecified
        {
            get { return RuneUnit != null && RuneUnitHasVal; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Exp
        {
            get { return _Exp; }
            set
            { _Exp = value; ExpHasVal=true; }
        }
        public bool ExpSpecified
        {
            get { int dummy = this.Exp; return ExpHasVal; }
        }
    }
}
