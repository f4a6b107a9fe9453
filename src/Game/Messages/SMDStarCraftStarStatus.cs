/*
 * Pairs a star id (tag 1) with an int reward status (tag 2). Both are required protobuf-net
 * members whose setters record that they were assigned.
 */
namespace Shark
{
    /// <summary>One star of the star-craft (XingYu) map for the player: its id and its reward status (EStarCraftStarRewardStatus).</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDStarCraftStarStatus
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

        private bool StarIDRewardStatusHasVal = false;
        /// <summary>
        /// Stored as a plain int rather than as EStarCraftStarRewardStatus, so values outside that
        /// enum are carried without complaint; cast the value when reading it.
        /// </summary>
        public int _StarIDRewardStatus;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int StarIDRewardStatus
        {
            get { return _StarIDRewardStatus; }
            set { _StarIDRewardStatus = value; StarIDRewardStatusHasVal = true; }
        }
        public bool StarIDRewardStatusSpecified { get { return StarIDRewardStatusHasVal; } }
    }
}
