/*
 * Pairs a mount Id with a long ExpireTime, both required. The never-expires value of -1 must be
 * tested before ExpireTime is compared with a current time, or it would read as already past.
 */
namespace Shark
{
    /// <summary>When an unlocked mount expires (server time, ms; -1 never).</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDPetExpireData
    {
        private bool IdHasVal = false;
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { return IdHasVal; } }

        private bool ExpireTimeHasVal = false;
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
