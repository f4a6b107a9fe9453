/*
 * Reports a mount skill's new level. SkillId and Level are required wire fields with tags 1 and 2,
 * and each keeps a flag raised by its setter. A receiver can check SkillIdSpecified and
 * LevelSpecified before trusting the zero defaults.
 */
namespace Shark
{
    /// <summary>A mount skill's new level.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2524)]
    public class GC_PetSkillLevelUp_Ret
    {
        private bool SkillIdHasVal = false;
        public int _SkillId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SkillId
        {
            get { return _SkillId; }
            set { _SkillId = value; SkillIdHasVal = true; }
        }
        public bool SkillIdSpecified { get { return SkillIdHasVal; } }

        private bool LevelHasVal = false;
        public int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { return LevelHasVal; } }
    }
}
