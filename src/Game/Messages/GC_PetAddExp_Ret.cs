/*
 * Reports a mount's state after feeding: its level and experience, the critical rates rolled,
 * whether the quick feed was used and the money spent. Each of the four scalars keeps a private
 * flag that its setter raises and its Specified property reads back. The critical list is
 * allocated with the object and filled in place.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The mount's level and experience after feeding, the critical rates rolled, whether it was the quick feed, and the money spent.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2521)]
    public class GC_PetAddExp_Ret
    {
        private bool LevelHasVal = false;
        public int _Level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { return LevelHasVal; } }

        private bool ExpHasVal = false;
        public int _Exp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; ExpHasVal = true; }
        }
        public bool ExpSpecified { get { return ExpHasVal; } }

        /// <summary>
        /// Holds the rolled critical rates in the order received. The list is never null, and when
        /// it is empty nothing is written for tag 3.
        /// </summary>
        private readonly List<int> _CriticalList = new List<int>();
        [global::ProtoBuf.ProtoMember(3)]
        public List<int> CriticalList
        {
            get { return _CriticalList; }
        }

        private bool IsQuickHasVal = false;
        /// <summary>
        /// Assigning _IsQuick directly skips the flag, so IsQuickSpecified stays false even though
        /// a value is stored; the same holds for every public underscore field here.
        /// </summary>
        public bool _IsQuick;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public bool IsQuick
        {
            get { return _IsQuick; }
            set { _IsQuick = value; IsQuickHasVal = true; }
        }
        public bool IsQuickSpecified { get { return IsQuickHasVal; } }

        private bool MoneyCostHasVal = false;
        public int _MoneyCost;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int MoneyCost
        {
            get { return _MoneyCost; }
            set { _MoneyCost = value; MoneyCostHasVal = true; }
        }
        public bool MoneyCostSpecified { get { return MoneyCostHasVal; } }
    }
}
