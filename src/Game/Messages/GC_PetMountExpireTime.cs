/*
 * Gives the moment one unlocked mount expires. Both fields follow the same pattern: the setter
 * stores the value and raises a private flag that the Specified property exposes.
 */
namespace Shark
{
    /// <summary>When an unlocked mount expires.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2526)]
    public class GC_PetMountExpireTime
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

        private bool ExpireTimeHasVal = false;
        /// <summary>
        /// A 64-bit field, so time stamps past int's 2,147,483,647 limit still fit.
        /// </summary>
        public long _ExpireTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long ExpireTime
        {
            get { return _ExpireTime; }
            set { _ExpireTime = value; ExpireTimeHasVal = true; }
        }
        public bool ExpireTimeSpecified { get { return ExpireTimeHasVal; } }
    }
}
