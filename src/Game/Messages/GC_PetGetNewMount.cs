/*
 * Announces a newly unlocked mount and the skills it brings. MountId records assignment through
 * its setter. SkillList is allocated with the object and only ever added to, so an unlock with no
 * skills arrives as an empty list, not null.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>A mount unlocked, with the skills it brings.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2522)]
    public class GC_PetGetNewMount
    {
        private bool MountIdHasVal = false;
        public int _MountId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MountId
        {
            get { return _MountId; }
            set { _MountId = value; MountIdHasVal = true; }
        }
        public bool MountIdSpecified { get { return MountIdHasVal; } }

        private readonly List<int> _SkillList = new List<int>();
        [global::ProtoBuf.ProtoMember(2)]
        public List<int> SkillList
        {
            get { return _SkillList; }
        }
    }
}
