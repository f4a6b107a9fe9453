/*
 * Request message 2601 sends the lingbao Id as protobuf member 1; the setter marks IdHasVal, so
 * IdSpecified reports whether Id was ever assigned.
 */
namespace Shark
{
    /// <summary>Asks to level up a lingbao.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2601)]
    public class CG_LingBaoLevelUp_Ask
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
