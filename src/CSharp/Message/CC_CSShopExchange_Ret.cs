/*
 * Models the GC_CSShopExchange_Ret contract, which holds one required bool, field 1, guarded by a
 * setter-raised flag.
 */
namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_CSShopExchange_Ret)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_CSShopExchange_Ret
    {
        private bool IsSucceedHasVal = false;
        public bool _IsSucceed;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool IsSucceed
        {
            get { return _IsSucceed; }
            set
            { _IsSucceed = value; IsSucceedHasVal=true; }
        }
        /// <summary>
        /// Stays false until the setter runs, even though _IsSucceed already defaults to false.
        /// </summary>
        public bool IsSucceedSpecified
        {
            get { bool dummy = this.IsSucceed; return IsSucceedHasVal; }
        }
    }
}
