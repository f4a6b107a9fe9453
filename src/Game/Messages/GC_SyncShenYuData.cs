/*
 * Carries the ShenYu state in eleven protobuf fields: nine required ints (tags 1 to 9) and two
 * repeated lists, one of claimed reward ids as ints and one of SMDShenYuFlagData records. Each int
 * uses the same pattern: a public backing field, a private HasVal flag raised by the setter, and a
 * Specified property that reads the flag. GC_UpdateShenYuFlag carries a single SMDShenYuFlagData,
 * the same type that FlagData stores.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The ShenYu battlefield state: points, camp, match, claimed rewards and flags.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2940)]
    public class GC_SyncShenYuData
    {
        /// <summary>
        /// The flag records an assignment, not a non-zero value: ShenYuPoint = 0 still makes
        /// ShenYuPointSpecified true.
        /// </summary>
        private bool ShenYuPointHasVal = false;
        /// <summary>
        /// Writing _ShenYuPoint, or any other public underscore field here, bypasses the flag, so
        /// set values through the properties to keep Specified accurate.
        /// </summary>
        public int _ShenYuPoint;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ShenYuPoint
        {
            get { return _ShenYuPoint; }
            set { _ShenYuPoint = value; ShenYuPointHasVal = true; }
        }
        public bool ShenYuPointSpecified { get { return ShenYuPointHasVal; } }

        private bool LastWeekPointHasVal = false;
        public int _LastWeekPoint;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int LastWeekPoint
        {
            get { return _LastWeekPoint; }
            set { _LastWeekPoint = value; LastWeekPointHasVal = true; }
        }
        public bool LastWeekPointSpecified { get { return LastWeekPointHasVal; } }

        private bool LastWeekResultHasVal = false;
        public int _LastWeekResult;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int LastWeekResult
        {
            get { return _LastWeekResult; }
            set { _LastWeekResult = value; LastWeekResultHasVal = true; }
        }
        public bool LastWeekResultSpecified { get { return LastWeekResultHasVal; } }

        /// <summary>
        /// RedPoint, BluePoint and YellowPoint are independent fields with tags 4, 5 and 6; the
        /// class keeps no relation between them or with Camp.
        /// </summary>
        private bool RedPointHasVal = false;
        public int _RedPoint;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int RedPoint
        {
            get { return _RedPoint; }
            set { _RedPoint = value; RedPointHasVal = true; }
        }
        public bool RedPointSpecified { get { return RedPointHasVal; } }

        private bool BluePointHasVal = false;
        public int _BluePoint;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int BluePoint
        {
            get { return _BluePoint; }
            set { _BluePoint = value; BluePointHasVal = true; }
        }
        public bool BluePointSpecified { get { return BluePointHasVal; } }

        private bool YellowPointHasVal = false;
        public int _YellowPoint;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int YellowPoint
        {
            get { return _YellowPoint; }
            set { _YellowPoint = value; YellowPointHasVal = true; }
        }
        public bool YellowPointSpecified { get { return YellowPointHasVal; } }

        private bool CampHasVal = false;
        public int _Camp;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int Camp
        {
            get { return _Camp; }
            set { _Camp = value; CampHasVal = true; }
        }
        public bool CampSpecified { get { return CampHasVal; } }

        /// <summary>
        /// ShenYuMatchTime is an int, unlike the long times of GC_SyncXingYuData, so any value it
        /// carries must fit in 32 bits.
        /// </summary>
        private bool ShenYuMatchTimeHasVal = false;
        public int _ShenYuMatchTime;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int ShenYuMatchTime
        {
            get { return _ShenYuMatchTime; }
            set { _ShenYuMatchTime = value; ShenYuMatchTimeHasVal = true; }
        }
        public bool ShenYuMatchTimeSpecified { get { return ShenYuMatchTimeHasVal; } }

        private bool ShenYuLevelHasVal = false;
        public int _ShenYuLevel;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int ShenYuLevel
        {
            get { return _ShenYuLevel; }
            set { _ShenYuLevel = value; ShenYuLevelHasVal = true; }
        }
        public bool ShenYuLevelSpecified { get { return ShenYuLevelHasVal; } }

        /// <summary>
        /// Repeated fields have no HasVal flag: the getter-only list is created once, is never
        /// null, and is simply empty when the message holds no entries.
        /// </summary>
        private readonly List<int> _RewardList = new List<int>();
        [global::ProtoBuf.ProtoMember(10)]
        public List<int> RewardList
        {
            get { return _RewardList; }
        }

        /// <summary>
        /// Elements keep the order in which they were decoded from the wire.
        /// </summary>
        private readonly List<SMDShenYuFlagData> _FlagData = new List<SMDShenYuFlagData>();
        [global::ProtoBuf.ProtoMember(11, TypeName = "Shark.SMDShenYuFlagData")]
        public List<SMDShenYuFlagData> FlagData
        {
            get { return _FlagData; }
        }
    }
}
