/*
 * Describes one skill slot through four required int members, tags 1 to 4, each with a
 * setter-driven presence flag. The base Level and TalentAddLevel are stored as separate values.
 */
namespace Shark
{
    /// <summary>One skill slot of a war pet: slot (Component, 0 the active skill), Tab_WarPetSkill id, level and the level its talents add.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDWarPetSkillData
    {
        private bool ComponentHasVal = false;
        /// <summary>
        /// Component is a raw int slot. A pet's skill list can hold two entries with the same slot,
        /// since nothing here rejects it.
        /// </summary>
        public int _Component;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Component
        {
            get { return _Component; }
            set { _Component = value; ComponentHasVal = true; }
        }
        public bool ComponentSpecified { get { return ComponentHasVal; } }

        private bool SkillTabIdHasVal = false;
        public int _SkillTabId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int SkillTabId
        {
            get { return _SkillTabId; }
            set { _SkillTabId = value; SkillTabIdHasVal = true; }
        }
        public bool SkillTabIdSpecified { get { return SkillTabIdHasVal; } }

        private bool LevelHasVal = false;
        public int _Level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { return LevelHasVal; } }

        private bool TalentAddLevelHasVal = false;
        /// <summary>
        /// Stored apart from Level, and this class never adds the two together.
        /// </summary>
        public int _TalentAddLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int TalentAddLevel
        {
            get { return _TalentAddLevel; }
            set { _TalentAddLevel = value; TalentAddLevelHasVal = true; }
        }
        public bool TalentAddLevelSpecified { get { return TalentAddLevelHasVal; } }
    }
}
