/*
 * Carries two required ints for protobuf-net: the reward type as tag 1 and an Id as tag 2, each
 * flagged by its setter.
 */
namespace Shark
{
    /// <summary>Claims a XingYu reward of this type (star, ticket bonus, ticket mission).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2905)]
    public class CG_XingYuReward_Ask
    {
        private bool RewardTypeHasVal = false;
        public int _RewardType;
        /// <summary>
        /// Any int is stored, and the reward kinds named in the summary are not checked here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int RewardType
        {
            get { return _RewardType; }
            set { _RewardType = value; RewardTypeHasVal = true; }
        }
        public bool RewardTypeSpecified { get { return RewardTypeHasVal; } }

        private bool IdHasVal = false;
        public int _Id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        /// <summary>
        /// True once Id is set through its property, even to 0.
        /// </summary>
        public bool IdSpecified { get { return IdHasVal; } }
    }
}
