/*
 * Carries one required int, UnLockId, as protobuf-net tag 1, with a flag set only by its property
 * setter.
 */
namespace Shark
{
    /// <summary>Asks to unlock a soul-power point.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2610)]
    public class CG_UnlockingSoulPower
    {
        private bool UnLockIdHasVal = false;
        public int _UnLockId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int UnLockId
        {
            get { return _UnLockId; }
            set { _UnLockId = value; UnLockIdHasVal = true; }
        }
        /// <summary>
        /// Stays false if only _UnLockId is written.
        /// </summary>
        public bool UnLockIdSpecified { get { return UnLockIdHasVal; } }
    }
}
