/*
 * Carries two required ints for protobuf-net, type as tag 1 and wingId as tag 2, and each is
 * flagged as given by its setter.
 */
namespace Shark
{
    /// <summary>Shows an owned appearance wing (type 0) or unlocks one with items (type 1).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2402)]
    public class CG_WingChange_Ask
    {
        private bool typeHasVal = false;
        public int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int type
        {
            get { return _type; }
            // Any int is stored here, and values other than 0 and 1 are not turned away.
            set { _type = value; typeHasVal = true; }
        }
        public bool typeSpecified { get { return typeHasVal; } }

        private bool wingIdHasVal = false;
        public int _wingId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int wingId
        {
            get { return _wingId; }
            set { _wingId = value; wingIdHasVal = true; }
        }
        public bool wingIdSpecified { get { return wingIdHasVal; } }
    }
}
