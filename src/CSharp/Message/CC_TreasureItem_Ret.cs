/*
 * Models the GC_TreasureItem_Ret contract. It has repeated int fields 1 (ItemId) and 6 (ItemCount)
 * and a repeated SMDEquipItem field 3, all starting empty. It also has required ints RetType (2),
 * AddTreasureMoney (4) and AddRuneMoney (5), plus an optional int TreasureValue (7). Lists and
 * scalars are interleaved in declaration order, so the field numbers, not the order of the code,
 * fix the wire layout.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_TreasureItem_Ret)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_TreasureItem_Ret
    {
        /// <summary>
        /// A repeated field with no Specified flag. An empty list simply has no entries to write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
        public List<int> ItemId = new List<int>();
        /// <summary>
        /// Each scalar's flag starts false and is raised only by its own property setter.
        /// </summary>
        private bool RetTypeHasVal = false;
        public int _RetType;
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDEquipItem")]
        public List<SMDEquipItem> EquipItem = new List<SMDEquipItem>();
        private bool AddTreasureMoneyHasVal = false;
        public int _AddTreasureMoney;
        private bool AddRuneMoneyHasVal = false;
        public int _AddRuneMoney;
        [global::ProtoBuf.ProtoMember(6, TypeName = "Shark.int")]
        public List<int> ItemCount = new List<int>();
        private bool TreasureValueHasVal = false;
        public int _TreasureValue;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int RetType
        {
            get { return _RetType; }
            set
            { _RetType = value; RetTypeHasVal=true; }
        }
        public bool RetTypeSpecified
        {
            get { int dummy = this.RetType; return RetTypeHasVal; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int AddTreasureMoney
        {
            get { return _AddTreasureMoney; }
            set
            { _AddTreasureMoney = value; AddTreasureMoneyHasVal=true; }
        }
        /// <summary>
        /// True once AddTreasureMoney is assigned through the property, even if the amount assigned
        /// is 0.
        /// </summary>
        public bool AddTreasureMoneySpecified
        {
            get { int dummy = this.AddTreasureMoney; return AddTreasureMoneyHasVal; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int AddRuneMoney
        {
            get { return _AddRuneMoney; }
            set
            { _AddRuneMoney = value; AddRuneMoneyHasVal=true; }
        }
        public bool AddRuneMoneySpecified
        {
            get { int dummy = this.AddRuneMoney; return AddRuneMoneyHasVal; }
        }

        /// <summary>
        /// The only optional scalar in this message. If it is never assigned,
        /// TreasureValueSpecified stays false and field 7 counts as absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public int TreasureValue
        {
            get { return _TreasureValue; }
            set
            { _TreasureValue = value; TreasureValueHasVal=true; }
        }
        public bool TreasureValueSpecified
        {
            get { int dummy = this.TreasureValue; return TreasureValueHasVal; }
        }
    }
}
