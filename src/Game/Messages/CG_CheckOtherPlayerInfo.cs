/*
 * Request message 2411 holds the other player's 64-bit Guid as protobuf member 1.
 */
namespace Shark
{
    /// <summary>Asks the details of another player (the player's card).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2411)]
    public class CG_CheckOtherPlayerInfo
    {
        private bool GuidHasVal = false;
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            // Writing _Guid directly skips this flag, so GuidSpecified turns true only through the
            // property.
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified { get { return GuidHasVal; } }
    }
}
