/*
 * Pairs a required war-pet guid (tag 1) with that pet's skills as repeated SMDWarPetSkillData (tag
 * 2); GC_SyncWarPetTalent has the same shape for talents.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>All the skills of the war pet Guid.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2715)]
    public class GC_SyncWarPetSkillList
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
        /// Getter-only and never null; decoding fills this same list, which stays empty when no
        /// skill is sent.
        /// </summary>
        private readonly List<SMDWarPetSkillData> _SkillList = new List<SMDWarPetSkillData>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDWarPetSkillData")]
        public List<SMDWarPetSkillData> SkillList
        {
            get { return _SkillList; }
        }
    }
}
