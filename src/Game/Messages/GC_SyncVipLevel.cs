/*
 * Carries one required int as protobuf field 1; VipLevelSpecified becomes true on any assignment
 * through VipLevel, including 0, but not on a direct write to _VipLevel.
 */
namespace Shark
{
    /// <summary>The player's VIP level.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2535)]
    public class GC_SyncVipLevel
    {
        private bool VipLevelHasVal = false;
        public int _VipLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int VipLevel
        {
            get { return _VipLevel; }
            set { _VipLevel = value; VipLevelHasVal = true; }
        }
        public bool VipLevelSpecified { get { return VipLevelHasVal; } }
    }
}
