/*
 * Carries a war pet's long Guid and one skill record, and is tagged Message(2714). Each member
 * pairs a public backing field with a private HasVal flag that only the property setter raises, so
 * a member counts as present only once it has been assigned through its property.
 */
namespace Shark
{
    /// <summary>A skill of the war pet Guid learned or levelled up.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2714)]
    public class GC_WarPetSkillLevelUp_Ret
    {
        private bool GuidHasVal = false;
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified { get { return GuidHasVal; } }

        private bool SkillDataHasVal = false;
        public SMDWarPetSkillData _SkillData;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public SMDWarPetSkillData SkillData
        {
            get { return _SkillData; }
            set { _SkillData = value; SkillDataHasVal = true; }
        }
        /// <summary>
        /// SkillDataSpecified needs both a setter call and a non-null value, so assigning null
        /// through the property still leaves it false.
        /// </summary>
        public bool SkillDataSpecified { get { return _SkillData != null && SkillDataHasVal; } }
    }
}
