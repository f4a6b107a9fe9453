/*
 * Models the GC_LevelUpRune_Ret contract, which has two required ints, Index in field 1 and Level
 * in field 2, each guarded by its own flag.
 */
using System;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_LevelUpRune_Ret)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_LevelUpRune_Ret
    {
        private bool IndexHasVal = false;
        public int _Index;
        private bool LevelHasVal = false;
        public int _Level;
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

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set
            { _Level = value; LevelHasVal=true; }
        }
        /// <summary>
        /// Reports the Level flag only. A Level set to 0 through the property still reads true.
        /// </summary>
        public bool LevelSpecified
        {
            get { int dummy = this.Level; return LevelHasVal; }
        }
    }
}
