/*
 * Models the GC_GetNewRune contract, which has two repeated SMDRuneDataUnit fields, 1 and 2, both
 * starting empty, and a required bool IsNoTip in field 3.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_GetNewRune)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetNewRune
    {
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDRuneDataUnit")]
        public List<SMDRuneDataUnit> List = new List<SMDRuneDataUnit>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDRuneDataUnit")]
        public List<SMDRuneDataUnit> AllList = new List<SMDRuneDataUnit>();
        private bool IsNoTipHasVal = false;
        public bool _IsNoTip;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public bool IsNoTip
        {
            get { return _IsNoTip; }
            set
            { _IsNoTip = value; IsNoTipHasVal=true; }
        }
        /// <summary>
        /// Becomes true when IsNoTip is assigned through the property, even when the value assigned
        /// is false.
        /// </summary>
        public bool IsNoTipSpecified
        {
            get { bool dummy = this.IsNoTip; return IsNoTipHasVal; }
        }
    }
}
