/*
 * Models the CG_EquipRune_Ask contract, which has a required long Guid in field 1 and a required
 * int Pos in field 2, each with its own setter-raised flag.
 */
using System;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.CG_EquipRune_Ask)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_EquipRune_Ask
    {
        private bool GuidHasVal = false;
        public long _Guid;
        private bool PosHasVal = false;
        public int _Pos;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set
            { _Guid = value; GuidHasVal=true; }
        }
        /// <summary>
        /// Tracks only Guid. Setting Pos leaves this false, and writing _Guid directly never raises
        /// the flag.
        /// </summary>
        public bool GuidSpecified
        {
            get { long dummy = this.Guid; return GuidHasVal; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Pos
        {
            get { return _Pos; }
            set
            { _Pos = value; PosHasVal=true; }
        }
        public bool PosSpecified
        {
            get { int dummy = this.Pos; return PosHasVal; }
        }
    }
}
