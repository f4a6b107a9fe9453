/*
 * Reports two battle-pass entries, tagged Message(2817), each as a required int index and a
 * required bool unlock flag. Every setter raises a private HasVal flag that the matching Specified
 * property returns, so a freshly built message reports none of its four fields as specified until
 * each one is assigned.
 */
namespace Shark
{
    /// <summary>The battle passes: the reward column of each and whether each is unlocked.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2817)]
    public class GC_ZhanLingLibao_Ret
    {
        private bool WuShuangIndexHasVal = false;
        public int _WuShuangIndex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int WuShuangIndex
        {
            get { return _WuShuangIndex; }
            set { _WuShuangIndex = value; WuShuangIndexHasVal = true; }
        }
        public bool WuShuangIndexSpecified { get { return WuShuangIndexHasVal; } }

        private bool ShenWangIndexHasVal = false;
        public int _ShenWangIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ShenWangIndex
        {
            get { return _ShenWangIndex; }
            set { _ShenWangIndex = value; ShenWangIndexHasVal = true; }
        }
        public bool ShenWangIndexSpecified { get { return ShenWangIndexHasVal; } }

        /// <summary>
        /// A bool field has no null to mark absence, so WuShuangUnlockSpecified is the only way to
        /// tell an unset false from a sent false; the same holds for ShenWangUnlock.
        /// </summary>
        private bool WuShuangUnlockHasVal = false;
        public bool _WuShuangUnlock;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public bool WuShuangUnlock
        {
            get { return _WuShuangUnlock; }
            set { _WuShuangUnlock = value; WuShuangUnlockHasVal = true; }
        }
        public bool WuShuangUnlockSpecified { get { return WuShuangUnlockHasVal; } }

        private bool ShenWangUnlockHasVal = false;
        public bool _ShenWangUnlock;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public bool ShenWangUnlock
        {
            get { return _ShenWangUnlock; }
            set { _ShenWangUnlock = value; ShenWangUnlockHasVal = true; }
        }
        public bool ShenWangUnlockSpecified { get { return ShenWangUnlockHasVal; } }
    }
}
