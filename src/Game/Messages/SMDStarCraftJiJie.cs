/*
 * Carries the gathering call as two required protobuf-net members, an int star id at tag 1 and a
 * long time at tag 2. Each setter marks its member as given, which the Specified properties
 * expose.
 */
namespace Shark
{
    /// <summary>The guild's gathering call: the star and when it ends (DateTime ticks).</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDStarCraftJiJie
    {
        private bool StarIDHasVal = false;
        public int _StarID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int StarID
        {
            get { return _StarID; }
            set { _StarID = value; StarIDHasVal = true; }
        }
        public bool StarIDSpecified { get { return StarIDHasVal; } }

        private bool TimeHasVal = false;
        /// <summary>
        /// Kept as long because tick counts do not fit in an int.
        /// </summary>
        public long _Time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Time
        {
            get { return _Time; }
            set { _Time = value; TimeHasVal = true; }
        }
        public bool TimeSpecified { get { return TimeHasVal; } }
    }
}
