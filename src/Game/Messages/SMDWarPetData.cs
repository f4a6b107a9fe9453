/*
 * Describes one war pet with five required scalars (a long guid, then int table id, level, star
 * level and star experience, tags 1 to 5) and three repeated lists of skills, talents and worn
 * equipment (tags 6 to 8). The skill and talent lists have setters that replace null with an empty
 * list, while the equipment list is get-only, so none of the three list getters returns null. The
 * talent entries come from the GameDefine namespace, while the other types here live in Shark.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>One war pet: guid, Tab_WarPetBase id, level, star, skills, talents and equipped equipment.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDWarPetData
    {
        private bool GuidHasVal = false;
        /// <summary>
        /// Guid is a long, the same type as the guids held in SMDWarPetArrayData.warPetArrayList,
        /// while TabId is an int table key.
        /// </summary>
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified { get { return GuidHasVal; } }

        private bool TabIdHasVal = false;
        public int _TabId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        public bool TabIdSpecified { get { return TabIdHasVal; } }

        private bool LevelHasVal = false;
        public int _Level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { return LevelHasVal; } }

        private bool warPetStarLevelHasVal = false;
        public int _warPetStarLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int warPetStarLevel
        {
            get { return _warPetStarLevel; }
            set { _warPetStarLevel = value; warPetStarLevelHasVal = true; }
        }
        public bool warPetStarLevelSpecified { get { return warPetStarLevelHasVal; } }

        private bool warPetStarExpHasVal = false;
        public int _warPetStarExp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int warPetStarExp
        {
            get { return _warPetStarExp; }
            set { _warPetStarExp = value; warPetStarExpHasVal = true; }
        }
        public bool warPetStarExpSpecified { get { return warPetStarExpHasVal; } }

        /// <summary>
        /// Assigning a list keeps that exact instance, so later edits to the caller's list show up
        /// here; null becomes a new empty list.
        /// </summary>
        private List<SMDWarPetSkillData> _WarPetSkillData = new List<SMDWarPetSkillData>();
        [global::ProtoBuf.ProtoMember(6, TypeName = "Shark.SMDWarPetSkillData")]
        public List<SMDWarPetSkillData> WarPetSkillData
        {
            get { return _WarPetSkillData; }
            set { _WarPetSkillData = value ?? new List<SMDWarPetSkillData>(); }
        }

        private List<GameDefine.SMDWarPetTalentData> _WarPetTalentData = new List<GameDefine.SMDWarPetTalentData>();
        /// <summary>
        /// The TypeName string carries the GameDefine namespace, because this element type is
        /// declared outside Shark.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, TypeName = "GameDefine.SMDWarPetTalentData")]
        public List<GameDefine.SMDWarPetTalentData> WarPetTalentData
        {
            get { return _WarPetTalentData; }
            set { _WarPetTalentData = value ?? new List<GameDefine.SMDWarPetTalentData>(); }
        }

        /// <summary>
        /// Get-only, so worn equipment can only be edited in place, for example with Clear and Add,
        /// and never replaced.
        /// </summary>
        private readonly List<SMDWarPetEquipData> _EquipedList = new List<SMDWarPetEquipData>();
        [global::ProtoBuf.ProtoMember(8, TypeName = "Shark.SMDWarPetEquipData")]
        public List<SMDWarPetEquipData> EquipedList
        {
            get { return _EquipedList; }
        }
    }
}
