/*
 * Request message 2803 sends one int, IdData, as protobuf member 1, tracked by IdDataHasVal.
 */
namespace Shark
{
    /// <summary>Buys the growth fund (1001) or the battle fund (2001) of Tab_GrowUpBag.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2803)]
    public class CG_ChengZhangLibaoBuyTest_Ask
    {
        private bool IdDataHasVal = false;
        public int _IdData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int IdData
        {
            get { return _IdData; }
            // Any assignment raises the flag, so IdDataSpecified tells an assigned 0 from a value
            // never given.
            set { _IdData = value; IdDataHasVal = true; }
        }
        public bool IdDataSpecified { get { return IdDataHasVal; } }
    }
}
