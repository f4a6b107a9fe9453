/*
 * Carries message 834 with two required integers, OptType and YuanBaoInvestType, and one optional
 * integer, Index. Every property setter raises a private flag that its Specified getter reads.
 */
using System;
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)834)]
	public  class CG_YuanBaoInvest_Ask
	{
		
        private bool OptTypeHasVal = false;
        public int _OptType;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int OptType
        {
            get { return _OptType;}
            set { _OptType = value; OptTypeHasVal = true;}
        }
		public bool OptTypeSpecified { get { return OptTypeHasVal; } }
	
	
        /// <summary>
        /// Unlike VIPInvestType in message 832, this field is marked required.
        /// </summary>
        private bool YuanBaoInvestTypeHasVal = false;
        public int _YuanBaoInvestType;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public int YuanBaoInvestType
        {
            get { return _YuanBaoInvestType;}
            set { _YuanBaoInvestType = value; YuanBaoInvestTypeHasVal = true;}
        }
		public bool YuanBaoInvestTypeSpecified { get { return YuanBaoInvestTypeHasVal; } }
	
	
        /// <summary>
        /// Index is the only optional field here, so check IndexSpecified before trusting its zero
        /// default.
        /// </summary>
        private bool IndexHasVal = false;
        public int _Index;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public int Index
        {
            get { return _Index;}
            set { _Index = value; IndexHasVal = true;}
        }
		public bool IndexSpecified { get { return IndexHasVal; } }
	}

}
