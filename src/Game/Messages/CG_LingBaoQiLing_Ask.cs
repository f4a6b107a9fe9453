/*
 * Request message 2602 sends the lingbao Id as protobuf member 1, laid out like the level-up
 * request but under its own message number.
 */
namespace Shark
{
    /// <summary>Asks to QiLing (refine the spirit of) a lingbao.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2602)]
    public class CG_LingBaoQiLing_Ask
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
    }
}
