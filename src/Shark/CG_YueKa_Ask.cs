/*
 * Carries message 836: a required integer AskType and two optional integers, nTimes and TouZiType.
 * Each has a flag that its setter raises and its Specified getter reports.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)836)]
	public  class CG_YueKa_Ask
	{
		
        private bool AskTypeHasVal = false;
        public int _AskType;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int AskType
        {
            get { return _AskType;}
            set { _AskType = value; AskTypeHasVal = true;}
        }
		public bool AskTypeSpecified { get { return AskTypeHasVal; } }
	
	
        /// <summary>
        /// Remains false until nTimes is assigned. Assigning zero still sets it, which separates an
        /// explicit zero from an absent value.
        /// </summary>
        private bool nTimesHasVal = false;
        public int _nTimes;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
        public int nTimes
        {
            get { return _nTimes;}
            set { _nTimes = value; nTimesHasVal = true;}
        }
		public bool nTimesSpecified { get { return nTimesHasVal; } }
	
	
        /// <summary>
        /// The same flag rule applies to TouZiType.
        /// </summary>
        private bool TouZiTypeHasVal = false;
        public int _TouZiType;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
        public int TouZiType
        {
            get { return _TouZiType;}
            set { _TouZiType = value; TouZiTypeHasVal = true;}
        }
		public bool TouZiTypeSpecified { get { return TouZiTypeHasVal; } }
	}

}
