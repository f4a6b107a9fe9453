/*
 * Pairs a required war-pet guid (tag 1) with its talents as repeated
 * GameDefine.SMDWarPetTalentData (tag 2), the only list in these messages whose element type is
 * under GameDefine rather than Shark.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>All the talents of the war pet Guid.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2717)]
    public class GC_SyncWarPetTalent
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
        /// Never null; empty when no talent is sent.
        /// </summary>
        private readonly List<GameDefine.SMDWarPetTalentData> _TalentList = new List<GameDefine.SMDWarPetTalentData>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "GameDefine.SMDWarPetTalentData")]
        public List<GameDefine.SMDWarPetTalentData> TalentList
        {
            get { return _TalentList; }
        }
    }
}
