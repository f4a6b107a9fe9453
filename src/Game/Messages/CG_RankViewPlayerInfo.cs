/*
 * Request message 2410 names a ranking by rankId (member 1) and the player in it by the 64-bit
 * guid (member 2).
 */
namespace Shark
{
    /// <summary>Asks the looks and power of the player of a ranking row.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2410)]
    public class CG_RankViewPlayerInfo
    {
        private bool rankIdHasVal = false;
        public int _rankId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int rankId
        {
            get { return _rankId; }
            set { _rankId = value; rankIdHasVal = true; }
        }
        public bool rankIdSpecified { get { return rankIdHasVal; } }

        /// <summary>
        /// The two fields are flagged separately, so a message with only rankId assigned reports
        /// guidSpecified false while guid reads 0.
        /// </summary>
        private bool guidHasVal = false;
        public long _guid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long guid
        {
            get { return _guid; }
            set { _guid = value; guidHasVal = true; }
        }
        public bool guidSpecified { get { return guidHasVal; } }
    }
}
