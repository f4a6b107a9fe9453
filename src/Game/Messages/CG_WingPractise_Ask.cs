namespace Shark
{
    /// <summary>Promotes the wing with props (OprType.USE_PROP) or breaks through to the next big level (OprType.BREAK).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2400)]
    public class CG_WingPractise_Ask
    {
        private bool typeHasVal = false;
        public int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int type
        {
            get { return _type; }
            set { _type = value; typeHasVal = true; }
        }
        public bool typeSpecified { get { return typeHasVal; } }
    }
}
