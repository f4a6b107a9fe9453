namespace Shark
{
    /// <summary>One QiLing attribute of a lingbao: the attribute and its rate in ten-thousandths of the base value.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDLingBaoAttr
    {
        private bool AttrIdHasVal = false;
        public int _AttrId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int AttrId
        {
            get { return _AttrId; }
            set { _AttrId = value; AttrIdHasVal = true; }
        }
        public bool AttrIdSpecified { get { return AttrIdHasVal; } }

        private bool RateHasVal = false;
        public int _Rate;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Rate
        {
            get { return _Rate; }
            set { _Rate = value; RateHasVal = true; }
        }
        public bool RateSpecified { get { return RateHasVal; } }
    }
}
