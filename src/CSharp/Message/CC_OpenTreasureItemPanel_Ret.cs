/*
 * Models the GC_OpenTreasureItemPanel_Ret contract, which holds one required int TreasureValue in
 * field 1.
 */
namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_OpenTreasureItemPanel_Ret)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_OpenTreasureItemPanel_Ret
    {
        private bool TreasureValueHasVal = false;
        public int _TreasureValue;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TreasureValue
        {
            get { return _TreasureValue; }
            set
            { _TreasureValue = value; TreasureValueHasVal=true; }
        }
        /// <summary>
        /// True only after the TreasureValue setter runs. An assigned value of 0 still reports
        /// true.
        /// </summary>
        public bool TreasureValueSpecified
        {
            get { int dummy = this.TreasureValue; return TreasureValueHasVal; }
        }
    }
}
