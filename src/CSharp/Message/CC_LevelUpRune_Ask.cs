/*
 * Models the CG_LevelUpRune_Ask contract, which holds one required int Index in field 1. A
 * setter-raised flag feeds its Specified property.
 */
using System;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.CG_LevelUpRune_Ask)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_LevelUpRune_Ask
    {
        private bool IndexHasVal = false;
        public int _Index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set
            { _Index = value; IndexHasVal=true; }
        }
        public bool IndexSpecified
        {
            get { int dummy = this.Index; return IndexHasVal; }
        }
    }
}
