/*
 * Announces that a mount has expired, together with the skills it removes. Its fields match the
 * unlock message field for field, tags 1 and 2 included. Only the class and its message number
 * differ, so the type alone tells the two apart.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>A mount expired, with the skills it took away.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2525)]
    public class GC_PetMountExpire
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
