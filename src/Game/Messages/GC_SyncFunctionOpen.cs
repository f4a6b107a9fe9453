namespace Shark
{
    /// <summary>The bit flags of the functions opened to the player (PlayerData.FunctionOpen), sent whole.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2304)]
    public class GC_SyncFunctionOpen
    {
        private bool FunctionOpenHasVal = false;
        public byte[] _FunctionOpen;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public byte[] FunctionOpen
        {
            get { return _FunctionOpen; }
            set { _FunctionOpen = value; FunctionOpenHasVal = true; }
        }
        public bool FunctionOpenSpecified { get { return FunctionOpenHasVal; } }
    }
}
