/*
 * Declared in the GameDefine namespace, unlike the Shark messages around it, which is why
 * SMDWarPetData names it with the GameDefine prefix. Both members, the talent table id at tag 1
 * and its level at tag 2, are required ints with setter-driven presence flags.
 */
namespace GameDefine
{
    /// <summary>One talent of a war pet: its Tab_WarPetTalent id and level.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDWarPetTalentData
    {
        private bool TalentTabIdHasVal = false;
        public int _TalentTabId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TalentTabId
        {
            get { return _TalentTabId; }
            set { _TalentTabId = value; TalentTabIdHasVal = true; }
        }
        public bool TalentTabIdSpecified { get { return TalentTabIdHasVal; } }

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
