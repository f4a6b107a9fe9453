/*
 * Message(2) carries two required longs: send_ping_time, taken from the ping being answered, and
 * send_pong_time. Each setter raises its own HasVal flag, which is read back through the matching
 * Specified property.
 */
namespace Shark
{
    /// <summary>The server's answer to a ping: the ping's time and the server's time when it answered.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2)]
    public class Msg_Pong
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

        /// <summary>
        /// Both flags start false, so each time has to be set through its property before either
        /// Specified property reports true.
        /// </summary>
        private bool send_pong_timeHasVal = false;
        public long _send_pong_time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long send_pong_time
        {
            get { return _send_pong_time; }
            set { _send_pong_time = value; send_pong_timeHasVal = true; }
        }
        public bool send_pong_timeSpecified { get { return send_pong_timeHasVal; } }
    }
}
