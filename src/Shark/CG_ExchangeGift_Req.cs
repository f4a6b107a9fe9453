/*
 * Carries one required integer as message 842, with a flag that the setter raises and
 * ExchangeIndexSpecified reads.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)842)]
	public  class CG_ExchangeGift_Req
	{
		
        /// <summary>
        /// Writing _ExchangeIndex directly bypasses this flag.
        /// </summary>
        private bool ExchangeIndexHasVal = false;
        public int _ExchangeIndex;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ExchangeIndex
        {
            get { return _ExchangeIndex;}
            set { _ExchangeIndex = value; ExchangeIndexHasVal = true;}
        }
		public bool ExchangeIndexSpecified { get { return ExchangeIndexHasVal; } }
	}

}
