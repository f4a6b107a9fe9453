/*
 * Gathers the lingbao list together with four point totals for purple, orange, red and gold. The
 * list is a readonly repeated field filled in place. Each point total is a required int whose
 * setter raises a HasVal flag, reported by its Specified property.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The player's lingbaos and lingbao points.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDLingBaoData
    {
        /// <summary>
        /// With no setter, code that rebuilds the data must Clear and Add on this instance; an
        /// empty list writes nothing for field 1.
        /// </summary>
        private readonly List<SMDLingBaoUnit> _LingBaoList = new List<SMDLingBaoUnit>();
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDLingBaoUnit")]
        public List<SMDLingBaoUnit> LingBaoList
        {
            get { return _LingBaoList; }
        }

        /// <summary>
        /// The four point fields are independent counters numbered 2 to 5; nothing here sums them
        /// or ties them to LingBaoList.
        /// </summary>
        private bool LingBaoPointPurpleHasVal = false;
        public int _LingBaoPointPurple;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int LingBaoPointPurple
        {
            get { return _LingBaoPointPurple; }
            set { _LingBaoPointPurple = value; LingBaoPointPurpleHasVal = true; }
        }
        public bool LingBaoPointPurpleSpecified { get { return LingBaoPointPurpleHasVal; } }

        private bool LingBaoPointOrangeHasVal = false;
        public int _LingBaoPointOrange;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int LingBaoPointOrange
        {
            get { return _LingBaoPointOrange; }
            set { _LingBaoPointOrange = value; LingBaoPointOrangeHasVal = true; }
        }
        public bool LingBaoPointOrangeSpecified { get { return LingBaoPointOrangeHasVal; } }

        private bool LingBaoPointRedHasVal = false;
        public int _LingBaoPointRed;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int LingBaoPointRed
        {
            get { return _LingBaoPointRed; }
            set { _LingBaoPointRed = value; LingBaoPointRedHasVal = true; }
        }
        public bool LingBaoPointRedSpecified { get { return LingBaoPointRedHasVal; } }

        private bool LingBaoPointGoldHasVal = false;
        public int _LingBaoPointGold;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int LingBaoPointGold
        {
            get { return _LingBaoPointGold; }
            set { _LingBaoPointGold = value; LingBaoPointGoldHasVal = true; }
        }
        public bool LingBaoPointGoldSpecified { get { return LingBaoPointGoldHasVal; } }
    }
}
