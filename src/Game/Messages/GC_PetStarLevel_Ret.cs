/*
 * Reports a mount's new star level as two required int fields. Each setter stores its value and
 * marks it present. Reading StarLevel before it is set returns 0 while StarLevelSpecified stays
 * false, which tells an unset level from a real level of zero.
 */
namespace Shark
{
    /// <summary>A mount's new star level.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2527)]
    public class GC_PetStarLevel_Ret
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

        private bool StarLevelHasVal = false;
        public int _StarLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int StarLevel
        {
            get { return _StarLevel; }
            set { _StarLevel = value; StarLevelHasVal = true; }
        }
        public bool StarLevelSpecified { get { return StarLevelHasVal; } }
    }
}
