/*
 * Carries three required protobuf-net members: the pet's 64-bit guid, the skill id and the slot
 * number in Component. Each value is flagged as given by its property setter.
 */
namespace Shark
{
    /// <summary>Learns (level 0 to 1) or levels up the skill SkillId of the war pet Guid in slot Component.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2700)]
    public class CG_WarPetSkillLevelUp
    {
        /// <summary>
        /// Only the Guid setter flips this, and its default of false keeps GuidSpecified false on a
        /// new instance.
        /// </summary>
        private bool GuidHasVal = false;
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified { get { return GuidHasVal; } }

        private bool SkillIdHasVal = false;
        public int _SkillId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int SkillId
        {
            get { return _SkillId; }
            set { _SkillId = value; SkillIdHasVal = true; }
        }
        public bool SkillIdSpecified { get { return SkillIdHasVal; } }

        /// <summary>
        /// Component is tag 3, and this class does no range check on the slot, so any int is
        /// stored.
        /// </summary>
        private bool ComponentHasVal = false;
        public int _Component;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Component
        {
            get { return _Component; }
            set { _Component = value; ComponentHasVal = true; }
        }
        public bool ComponentSpecified { get { return ComponentHasVal; } }
    }
}
