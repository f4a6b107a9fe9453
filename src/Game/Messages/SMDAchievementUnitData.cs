/*
 * Describes one achievement with three required ints: Id, Progress and Status. The class has no
 * Message tag of its own and travels inside other messages. Each setter raises a HasVal flag that
 * the Specified property returns.
 */
namespace Shark
{
    /// <summary>One achievement: its progress and status (HonorData.eAchvState).</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDAchievementUnitData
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

        private bool ProgressHasVal = false;
        public int _Progress;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Progress
        {
            get { return _Progress; }
            set { _Progress = value; ProgressHasVal = true; }
        }
        public bool ProgressSpecified { get { return ProgressHasVal; } }

        /// <summary>
        /// Status is a plain int, and nothing in this class checks that it holds a valid state
        /// value.
        /// </summary>
        private bool StatusHasVal = false;
        public int _Status;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Status
        {
            get { return _Status; }
            set { _Status = value; StatusHasVal = true; }
        }
        public bool StatusSpecified { get { return StatusHasVal; } }
    }
}
