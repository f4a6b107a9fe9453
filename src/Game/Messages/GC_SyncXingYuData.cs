/*
 * Carries the XingYu state in nine protobuf fields: repeated SMDStarCraftStarUnit,
 * SMDStarCraftMissionData and int id lists (tags 1, 3, 7), two optional message members (tags 2,
 * 4) and four required scalars (tags 5, 6, 8, 9). The optional members report Specified only when
 * they are set and non-null, while the scalars report it after any assignment.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The whole XingYu star-craft data of the player and guild; times on the server clock (milliseconds).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2930)]
    public class GC_SyncXingYuData
    {
        private readonly List<SMDStarCraftStarUnit> _StarData = new List<SMDStarCraftStarUnit>();
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDStarCraftStarUnit")]
        public List<SMDStarCraftStarUnit> StarData
        {
            get { return _StarData; }
        }

        /// <summary>
        /// UserRewardSpecified needs both the flag and a non-null value, so assigning null through
        /// UserReward still reads as absent.
        /// </summary>
        private bool UserRewardHasVal = false;
        public SMDStarCraftUserReward _UserReward;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public SMDStarCraftUserReward UserReward
        {
            get { return _UserReward; }
            set { _UserReward = value; UserRewardHasVal = true; }
        }
        public bool UserRewardSpecified { get { return _UserReward != null && UserRewardHasVal; } }

        /// <summary>
        /// Repeated lists are never null; decoding fills them in wire order and leaves them empty
        /// if nothing is sent.
        /// </summary>
        private readonly List<SMDStarCraftMissionData> _MissionData = new List<SMDStarCraftMissionData>();
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDStarCraftMissionData")]
        public List<SMDStarCraftMissionData> MissionData
        {
            get { return _MissionData; }
        }

        private bool JiJieInfoHasVal = false;
        public SMDStarCraftJiJie _JiJieInfo;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public SMDStarCraftJiJie JiJieInfo
        {
            get { return _JiJieInfo; }
            set { _JiJieInfo = value; JiJieInfoHasVal = true; }
        }
        public bool JiJieInfoSpecified { get { return _JiJieInfo != null && JiJieInfoHasVal; } }

        /// <summary>
        /// MenPiaoNum and DayGetMenPiao are independent required ints; nothing here ties them to
        /// each other or to MenPiaoRewardIds.
        /// </summary>
        private bool MenPiaoNumHasVal = false;
        public int _MenPiaoNum;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int MenPiaoNum
        {
            get { return _MenPiaoNum; }
            set { _MenPiaoNum = value; MenPiaoNumHasVal = true; }
        }
        public bool MenPiaoNumSpecified { get { return MenPiaoNumHasVal; } }

        private bool DayGetMenPiaoHasVal = false;
        public int _DayGetMenPiao;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int DayGetMenPiao
        {
            get { return _DayGetMenPiao; }
            set { _DayGetMenPiao = value; DayGetMenPiaoHasVal = true; }
        }
        public bool DayGetMenPiaoSpecified { get { return DayGetMenPiaoHasVal; } }

        private readonly List<int> _MenPiaoRewardIds = new List<int>();
        [global::ProtoBuf.ProtoMember(7)]
        public List<int> MenPiaoRewardIds
        {
            get { return _MenPiaoRewardIds; }
        }

        /// <summary>
        /// Times are long because millisecond values quickly exceed an int: 2,147,483,647 ms is
        /// only about 24.8 days.
        /// </summary>
        private bool FightStartTimeHasVal = false;
        public long _FightStartTime;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public long FightStartTime
        {
            get { return _FightStartTime; }
            set { _FightStartTime = value; FightStartTimeHasVal = true; }
        }
        public bool FightStartTimeSpecified { get { return FightStartTimeHasVal; } }

        /// <summary>
        /// Nothing enforces FightEndTime &gt;= FightStartTime, so a reader computing a duration,
        /// e.g. 5,400,000 - 1,800,000 = 3,600,000 ms or one hour, relies on the sender's values.
        /// </summary>
        private bool FightEndTimeHasVal = false;
        public long _FightEndTime;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public long FightEndTime
        {
            get { return _FightEndTime; }
            set { _FightEndTime = value; FightEndTimeHasVal = true; }
        }
        public bool FightEndTimeSpecified { get { return FightEndTimeHasVal; } }
    }
}
