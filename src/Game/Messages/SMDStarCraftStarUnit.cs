/*
 * Describes one star as the guild sees it: five required scalars, tags 1 to 5, each with a
 * setter-driven presence flag, followed by a repeated list of SMDStarCraftStarShareData
 * contributors at tag 6. Each contributor is a whole share record, so one star message carries
 * every listed contributor's name, score and look fields.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>A XingYu star the guild holds or fights for: score, power, contributors, reward state.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDStarCraftStarUnit
    {
        private bool StarIDHasVal = false;
        public int _StarID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int StarID
        {
            get { return _StarID; }
            set { _StarID = value; StarIDHasVal = true; }
        }
        public bool StarIDSpecified { get { return StarIDHasVal; } }

        private bool RewardStatusHasVal = false;
        /// <summary>
        /// An int with no enum applied, so whatever value arrives is kept as it is.
        /// </summary>
        public int _RewardStatus;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int RewardStatus
        {
            get { return _RewardStatus; }
            set { _RewardStatus = value; RewardStatusHasVal = true; }
        }
        public bool RewardStatusSpecified { get { return RewardStatusHasVal; } }

        private bool CurScoreHasVal = false;
        public int _CurScore;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int CurScore
        {
            get { return _CurScore; }
            set { _CurScore = value; CurScoreHasVal = true; }
        }
        public bool CurScoreSpecified { get { return CurScoreHasVal; } }

        private bool PowerHasVal = false;
        /// <summary>
        /// Power is long while CurScore is int, so power values beyond the int range fit but score
        /// values do not.
        /// </summary>
        public long _Power;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public long Power
        {
            get { return _Power; }
            set { _Power = value; PowerHasVal = true; }
        }
        public bool PowerSpecified { get { return PowerHasVal; } }

        private bool StarCraftFightIndexHasVal = false;
        /// <summary>
        /// An int index with no bounds check; a value of 0 and an unset field differ only in
        /// StarCraftFightIndexSpecified.
        /// </summary>
        public int _StarCraftFightIndex;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int StarCraftFightIndex
        {
            get { return _StarCraftFightIndex; }
            set { _StarCraftFightIndex = value; StarCraftFightIndexHasVal = true; }
        }
        public bool StarCraftFightIndexSpecified { get { return StarCraftFightIndexHasVal; } }

        /// <summary>
        /// Never null, and filled in place on deserialization; an empty list means no contributor
        /// entries were sent.
        /// </summary>
        private readonly List<SMDStarCraftStarShareData> _ShareData = new List<SMDStarCraftStarShareData>();
        [global::ProtoBuf.ProtoMember(6, TypeName = "Shark.SMDStarCraftStarShareData")]
        public List<SMDStarCraftStarShareData> ShareData
        {
            get { return _ShareData; }
        }
    }
}
