/*
 * Carries message 832: a required integer OptType and two optional integers, VIPInvestType and
 * Index. Each is paired with a flag that only its property setter raises.
 */
using System;
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)832)]
	public  class CG_VIPInvest_Ask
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
        /// This field is optional, so a sender that never assigns VIPInvestType leaves
        /// VIPInvestTypeSpecified false and the value at zero.
        /// </summary>
        private bool VIPInvestTypeHasVal = false;
        public int _VIPInvestType;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public int VIPInvestType
        {
            get { return _VIPInvestType;}
            set { _VIPInvestType = value; VIPInvestTypeHasVal = true;}
        }
		public bool VIPInvestTypeSpecified { get { return VIPInvestTypeHasVal; } }
	
	
        /// <summary>
        /// Index follows the same rule. Once raised, the flag never resets, because nothing in the
        /// class writes false back to it.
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
