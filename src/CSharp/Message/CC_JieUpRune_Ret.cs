/*
 * Models the GC_JieUpRune_Ret contract, which has required ints Index (field 1) and Jie (field 2)
 * plus a repeated long DelRuneList in field 3 that starts empty.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_JieUpRune_Ret)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_JieUpRune_Ret
    {
        private bool IndexHasVal = false;
        public int _Index;
        private bool JieHasVal = false;
        public int _Jie;
        /// <summary>
        /// Declared before Index and Jie but numbered 3, because field numbers rather than
        /// declaration order fix the wire layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.long")]
        public List<long> DelRuneList = new List<long>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set
            { _Index = value; IndexHasVal=true; }
        }
        /// <summary>
        /// True after the Index setter runs. The Jie flag has no effect on it.
        /// </summary>
        public bool IndexSpecified
        {
            get { int dummy = this.Index; return IndexHasVal; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Jie
        {
            get { return _Jie; }
            set
            { _Jie = value; JieHasVal=true; }
        }
        public bool JieSpecified
        {
            get { int dummy = this.Jie; return JieHasVal; }
        }
    }
}
