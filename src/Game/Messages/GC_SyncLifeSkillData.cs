/*
 * Syncs the life skills of each slot and the vitality value. skillIds is created empty and filled
 * in place. vitality keeps a flag raised by its setter and read by vitalitySpecified, so an unset
 * vitality reads 0 with the flag false.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The life skills of each slot and the vitality, sent with the login data.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2742)]
    public class GC_SyncLifeSkillData
    {
        private readonly List<int> _skillIds = new List<int>();
        [global::ProtoBuf.ProtoMember(1)]
        public List<int> skillIds
        {
            get { return _skillIds; }
        }

        private bool vitalityHasVal = false;
        public int _vitality;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int vitality
        {
            get { return _vitality; }
            set { _vitality = value; vitalityHasVal = true; }
        }
        public bool vitalitySpecified { get { return vitalityHasVal; } }
    }
}
