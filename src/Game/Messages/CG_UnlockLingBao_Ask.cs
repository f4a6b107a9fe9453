/*
 * Carries one required int id for protobuf-net, and its flag turns true on the first set through
 * Id.
 */
namespace Shark
{
    /// <summary>Asks to unlock a lingbao.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2600)]
    public class CG_UnlockLingBao_Ask
    {
        private bool IdHasVal = false;
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        /// <summary>
        /// Also true after Id = 0.
        /// </summary>
        public bool IdSpecified { get { return IdHasVal; } }
    }
}
