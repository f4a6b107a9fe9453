/*
 * Carries message 825: a required long guid and a required SMDKingMsgUnit, each with a flag raised
 * by its setter.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)825)]
	public  class GC_BroadCastKingMsg_Ret
	{
		
        private bool TargetKingGuidHasVal = false;
        public long _TargetKingGuid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long TargetKingGuid
        {
            get { return _TargetKingGuid;}
            set { _TargetKingGuid = value; TargetKingGuidHasVal = true;}
        }
		public bool TargetKingGuidSpecified { get { return TargetKingGuidHasVal; } }
	
	
        private bool MessageHasVal = false;
        public SMDKingMsgUnit _Message;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
        public SMDKingMsgUnit Message
        {
            get { return _Message;}
            set { _Message = value; MessageHasVal = true;}
        }
		/// <summary>
		/// Needs both the flag and a value different from default(SMDKingMsgUnit). Assigning that
		/// default raises the flag but leaves this false.
		/// </summary>
		public bool MessageSpecified { get { return Message != default(SMDKingMsgUnit) && MessageHasVal; } }
	}

}
