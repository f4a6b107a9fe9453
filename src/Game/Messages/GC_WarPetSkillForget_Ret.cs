/*
 * Carries two required values, the war-pet guid (long, tag 1) and the forgotten skill id (int, tag
 * 2), each with a flag raised only by its setter.
 */
namespace Shark
{
    /// <summary>The skill SkillId of the war pet Guid forgotten.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2716)]
    public class GC_WarPetSkillForget_Ret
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

        /// <summary>
        /// SkillIdSpecified reads only the flag, so a skill id of 0 set through SkillId counts as
        /// present.
        /// </summary>
        private bool SkillIdHasVal = false;
        public int _SkillId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int SkillId
        {
            get { return _SkillId; }
            set { _SkillId = value; SkillIdHasVal = true; }
        }
        public bool SkillIdSpecified { get { return SkillIdHasVal; } }
    }
}
