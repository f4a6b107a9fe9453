/*
 * Describes one ranked player with seven required fields: guid, award id, reward status, server
 * name, user name, ranked value and rank. Each member keeps a public backing field, a private
 * HasVal flag raised by the setter and a Specified property that reports it.
 */
namespace Shark
{
    /// <summary>One player of the ShenYu cross-server recharge or consume ranking.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDShenYuRechargeRankUnit
    {
        private bool UserGuidHasVal = false;
        public long _UserGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long UserGuid
        {
            get { return _UserGuid; }
            set { _UserGuid = value; UserGuidHasVal = true; }
        }
        public bool UserGuidSpecified { get { return UserGuidHasVal; } }

        private bool AwardIdHasVal = false;
        public int _AwardId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int AwardId
        {
            get { return _AwardId; }
            set { _AwardId = value; AwardIdHasVal = true; }
        }
        public bool AwardIdSpecified { get { return AwardIdHasVal; } }

        /// <summary>
        /// RewardStatus is a plain int, and this class places no limits on its range.
        /// </summary>
        private bool RewardStatusHasVal = false;
        public int _RewardStatus;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int RewardStatus
        {
            get { return _RewardStatus; }
            set { _RewardStatus = value; RewardStatusHasVal = true; }
        }
        public bool RewardStatusSpecified { get { return RewardStatusHasVal; } }

        /// <summary>
        /// ServerNameSpecified and UserNameSpecified test only the flag, so a null string set
        /// through the property still counts as specified.
        /// </summary>
        private bool ServerNameHasVal = false;
        public string _ServerName;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public string ServerName
        {
            get { return _ServerName; }
            set { _ServerName = value; ServerNameHasVal = true; }
        }
        public bool ServerNameSpecified { get { return ServerNameHasVal; } }

        private bool UserNameHasVal = false;
        public string _UserName;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; UserNameHasVal = true; }
        }
        public bool UserNameSpecified { get { return UserNameHasVal; } }

        /// <summary>
        /// RankValue is an int, so the ranked total must fit in int range.
        /// </summary>
        private bool RankValueHasVal = false;
        public int _RankValue;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int RankValue
        {
            get { return _RankValue; }
            set { _RankValue = value; RankValueHasVal = true; }
        }
        public bool RankValueSpecified { get { return RankValueHasVal; } }

        /// <summary>
        /// Rank is sent beside RankValue and is not computed from it here, so the two can disagree
        /// if only one is updated.
        /// </summary>
        private bool RankHasVal = false;
        public int _Rank;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; RankHasVal = true; }
        }
        public bool RankSpecified { get { return RankHasVal; } }
    }
}
