/*
 * Carries message 835 with one required integer RetType. RetTypeSpecified reports only whether the
 * setter has run, not what value was stored.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)835)]
	public  class GC_YuanBaoInvest_Ret
	{
		
        private bool RetTypeHasVal = false;
        public int _RetType;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int RetType
        {
            get { return _RetType;}
            set { _RetType = value; RetTypeHasVal = true;}
        }
		public bool RetTypeSpecified { get { return RetTypeHasVal; } }
	}

}
