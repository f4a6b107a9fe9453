/*
 * Models the GC_OpenTreasureShopPanel_Ret contract, which holds one required int TreasureMoney in
 * field 1.
 */
namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_OpenTreasureShopPanel_Ret)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_OpenTreasureShopPanel_Ret
    {
        private bool TreasureMoneyHasVal = false;
        public int _TreasureMoney;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TreasureMoney
        {
            get { return _TreasureMoney; }
            set
            { _TreasureMoney = value; TreasureMoneyHasVal=true; }
        }
        /// <summary>
        /// True only after the TreasureMoney setter runs. Writing _TreasureMoney directly leaves it
        /// false.
        /// </summary>
        public bool TreasureMoneySpecified
        {
            get { int dummy = this.TreasureMoney; return TreasureMoneyHasVal; }
        }
    }
}
