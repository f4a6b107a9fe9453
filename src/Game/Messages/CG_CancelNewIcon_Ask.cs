namespace Shark
{
    /// <summary>Asks to clear the "new" mark of a function icon (its mission flag).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2900)]
    public class CG_CancelNewIcon_Ask
    {
        private bool MFIdHasVal = false;
        public int _MFId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MFId
        {
            get { return _MFId; }
            set { _MFId = value; MFIdHasVal = true; }
        }
        public bool MFIdSpecified { get { return MFIdHasVal; } }
    }
}
