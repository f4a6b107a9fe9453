/*
 * Carries message 833: a required integer OptType followed by five optional integers (start time,
 * invest type, tags, refresh type and remaining days). Every field has a private flag that only
 * its property setter raises and its Specified getter returns. A sender marks an optional field as
 * present just by assigning it, and a receiver can check the flag before relying on a zero value.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)833)]
	public  class GC_VIPInvest_Ret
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
        /// The start time is held in an int, not a long like the end time in message 841.
        /// </summary>
        private bool VIPInvestStartTimeHasVal = false;
        public int _VIPInvestStartTime;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public int VIPInvestStartTime
        {
            get { return _VIPInvestStartTime;}
            set { _VIPInvestStartTime = value; VIPInvestStartTimeHasVal = true;}
        }
		public bool VIPInvestStartTimeSpecified { get { return VIPInvestStartTimeHasVal; } }
	
	
        private bool VIPInvestTypeHasVal = false;
        public int _VIPInvestType;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public int VIPInvestType
        {
            get { return _VIPInvestType;}
            set { _VIPInvestType = value; VIPInvestTypeHasVal = true;}
        }
		public bool VIPInvestTypeSpecified { get { return VIPInvestTypeHasVal; } }
	
	
        /// <summary>
        /// InvestTags follows the same optional rule. Once set, no member of the class clears its
        /// flag again.
        /// </summary>
        private bool InvestTagsHasVal = false;
        public int _InvestTags;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false)]
        public int InvestTags
        {
            get { return _InvestTags;}
            set { _InvestTags = value; InvestTagsHasVal = true;}
        }
		public bool InvestTagsSpecified { get { return InvestTagsHasVal; } }
	
	
        private bool RefreshTypeHasVal = false;
        public int _RefreshType;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
        public int RefreshType
        {
            get { return _RefreshType;}
            set { _RefreshType = value; RefreshTypeHasVal = true;}
        }
		public bool RefreshTypeSpecified { get { return RefreshTypeHasVal; } }
	
	
        /// <summary>
        /// Remaining days read zero when absent, so check ResidueInvestDaysSpecified to tell zero
        /// days from an omitted field.
        /// </summary>
        private bool ResidueInvestDaysHasVal = false;
        public int _ResidueInvestDays;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false)]
        public int ResidueInvestDays
        {
            get { return _ResidueInvestDays;}
            set { _ResidueInvestDays = value; ResidueInvestDaysHasVal = true;}
        }
		public bool ResidueInvestDaysSpecified { get { return ResidueInvestDaysHasVal; } }
	}

}
