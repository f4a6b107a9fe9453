namespace Shark
{
    /// <summary>Buys a battle pass of Tab_ZhanLingLibao (1001 the WuShuang pass for yuanbao, 2001 the ShenWang pass).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2805)]
    public class CG_ZhanLingLibaoBuyTest_Ask
    {
        private bool IdDataHasVal = false;
        public int _IdData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int IdData
        {
            get { return _IdData; }
            set { _IdData = value; IdDataHasVal = true; }
        }
        public bool IdDataSpecified { get { return IdDataHasVal; } }
    }
}
