/*
 * Carries server-wide settings: the server's opening time, plus the start, end and id or group of
 * three timed activities. Every field is a required scalar whose setter raises a flag that its
 * Specified property reads. Times are longs on the server clock, because an int could not hold
 * them. A client can compare them with its own time only after converting both to the same unit.
 */
namespace Shark
{
    /// <summary>The server's settings: opening date and timed activities; times on the server clock (DateTime ticks / 10000).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2950)]
    public class GC_ServerConfig
    {
        private bool ServerOpenTimeHasVal = false;
        /// <summary>
        /// As the summary states, the value is DateTime.Ticks / 10000. One tick is 100 ns, so the
        /// result is milliseconds since DateTime.MinValue: one second is 10,000,000 ticks, which
        /// gives 1000. To get a DateTime back, multiply by 10000 and pass the result to the
        /// DateTime(long) constructor.
        /// </summary>
        public long _ServerOpenTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ServerOpenTime
        {
            get { return _ServerOpenTime; }
            set { _ServerOpenTime = value; ServerOpenTimeHasVal = true; }
        }
        public bool ServerOpenTimeSpecified { get { return ServerOpenTimeHasVal; } }

        private bool IapGiftStartTimeHasVal = false;
        /// <summary>
        /// Start and end use the same unit as ServerOpenTime, so a window's length in seconds is
        /// (end - start) / 1000. For example, a difference of 86,400,000 gives 86,400 seconds.
        /// </summary>
        public long _IapGiftStartTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long IapGiftStartTime
        {
            get { return _IapGiftStartTime; }
            set { _IapGiftStartTime = value; IapGiftStartTimeHasVal = true; }
        }
        public bool IapGiftStartTimeSpecified { get { return IapGiftStartTimeHasVal; } }

        private bool IapGiftEndTimeHasVal = false;
        public long _IapGiftEndTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long IapGiftEndTime
        {
            get { return _IapGiftEndTime; }
            set { _IapGiftEndTime = value; IapGiftEndTimeHasVal = true; }
        }
        public bool IapGiftEndTimeSpecified { get { return IapGiftEndTimeHasVal; } }

        private bool IapGiftIdHasVal = false;
        /// <summary>
        /// Tag 4 sits between the gift window and the ShenYu fields. Tags, not declaration order,
        /// decide where a value goes on the wire.
        /// </summary>
        public int _IapGiftId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int IapGiftId
        {
            get { return _IapGiftId; }
            set { _IapGiftId = value; IapGiftIdHasVal = true; }
        }
        public bool IapGiftIdSpecified { get { return IapGiftIdHasVal; } }

        private bool ShenYuRechargeStartTimeHasVal = false;
        public long _ShenYuRechargeStartTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public long ShenYuRechargeStartTime
        {
            get { return _ShenYuRechargeStartTime; }
            set { _ShenYuRechargeStartTime = value; ShenYuRechargeStartTimeHasVal = true; }
        }
        public bool ShenYuRechargeStartTimeSpecified { get { return ShenYuRechargeStartTimeHasVal; } }

        private bool ShenYuRechargeEndTimeHasVal = false;
        public long _ShenYuRechargeEndTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public long ShenYuRechargeEndTime
        {
            get { return _ShenYuRechargeEndTime; }
            set { _ShenYuRechargeEndTime = value; ShenYuRechargeEndTimeHasVal = true; }
        }
        public bool ShenYuRechargeEndTimeSpecified { get { return ShenYuRechargeEndTimeHasVal; } }

        private bool ShenYuRechargeGropHasVal = false;
        /// <summary>
        /// ShenYuRechargeGrop, like ShenYuConsumeGrop, is an int group number sent next to its
        /// window rather than a time.
        /// </summary>
        public int _ShenYuRechargeGrop;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int ShenYuRechargeGrop
        {
            get { return _ShenYuRechargeGrop; }
            set { _ShenYuRechargeGrop = value; ShenYuRechargeGropHasVal = true; }
        }
        public bool ShenYuRechargeGropSpecified { get { return ShenYuRechargeGropHasVal; } }

        private bool ShenYuConsumeStartTimeHasVal = false;
        /// <summary>
        /// The consume window repeats the recharge window's layout on tags 8 to 10, so the same
        /// code can read both as a start, an end and a group.
        /// </summary>
        public long _ShenYuConsumeStartTime;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public long ShenYuConsumeStartTime
        {
            get { return _ShenYuConsumeStartTime; }
            set { _ShenYuConsumeStartTime = value; ShenYuConsumeStartTimeHasVal = true; }
        }
        public bool ShenYuConsumeStartTimeSpecified { get { return ShenYuConsumeStartTimeHasVal; } }

        private bool ShenYuConsumeEndTimeHasVal = false;
        public long _ShenYuConsumeEndTime;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public long ShenYuConsumeEndTime
        {
            get { return _ShenYuConsumeEndTime; }
            set { _ShenYuConsumeEndTime = value; ShenYuConsumeEndTimeHasVal = true; }
        }
        public bool ShenYuConsumeEndTimeSpecified { get { return ShenYuConsumeEndTimeHasVal; } }

        private bool ShenYuConsumeGropHasVal = false;
        public int _ShenYuConsumeGrop;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int ShenYuConsumeGrop
        {
            get { return _ShenYuConsumeGrop; }
            set { _ShenYuConsumeGrop = value; ShenYuConsumeGropHasVal = true; }
        }
        public bool ShenYuConsumeGropSpecified { get { return ShenYuConsumeGropHasVal; } }
    }
}
