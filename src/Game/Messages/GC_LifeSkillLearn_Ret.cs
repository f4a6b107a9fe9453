/*
 * Carries two required ints, skillType as tag 1 and skillId as tag 2, each flagged as given by its
 * setter for protobuf-net.
 */
namespace Shark
{
    /// <summary>A life skill learned: the slot (skillType) and the skill id.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2740)]
    public class GC_LifeSkillLearn_Ret
    {
        /// <summary>
        /// protobuf-net matches skillTypeSpecified to skillType by name, so the two must be renamed
        /// together.
        /// </summary>
        private bool skillTypeHasVal = false;
        public int _skillType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int skillType
        {
            get { return _skillType; }
            set { _skillType = value; skillTypeHasVal = true; }
        }
        public bool skillTypeSpecified { get { return skillTypeHasVal; } }

        private bool skillIdHasVal = false;
        public int _skillId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int skillId
        {
            get { return _skillId; }
            set { _skillId = value; skillIdHasVal = true; }
        }
        public bool skillIdSpecified { get { return skillIdHasVal; } }
    }
}
