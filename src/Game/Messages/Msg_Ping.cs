/*
 * Message(1) holds one required long, send_ping_time, whose setter raises send_ping_timeHasVal,
 * which send_ping_timeSpecified then reports.
 */
namespace Shark
{
    /// <summary>The client's ping: its local time in milliseconds when sent.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(1)]
    public class Msg_Ping
    {
        private bool send_ping_timeHasVal = false;
        public long _send_ping_time;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long send_ping_time
        {
            get { return _send_ping_time; }
            set { _send_ping_time = value; send_ping_timeHasVal = true; }
        }
        public bool send_ping_timeSpecified { get { return send_ping_timeHasVal; } }
    }
}
