namespace Shark
{
    /// <summary>The result of CG_ShopRefresh_Ask (0 done, 1 too early, 2 no money, 3 newbie, 4 over the VIP count).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2812)]
    public class GC_ShopRefresh_Ret
    {
        private bool ResultHasVal = false;
        public int _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified { get { return ResultHasVal; } }
    }
}
