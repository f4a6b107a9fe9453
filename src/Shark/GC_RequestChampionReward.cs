/*
 * Carries message 839 with one required integer ReqType. ReqTypeSpecified is true only once the
 * ReqType setter has run.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)839)]
	public  class GC_RequestChampionReward
	{
		
        /// <summary>
        /// Writing _ReqType directly does not raise this flag.
        /// </summary>
        private bool ReqTypeHasVal = false;
        public int _ReqType;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int ReqType
        {
            get { return _ReqType;}
            set { _ReqType = value; ReqTypeHasVal = true;}
        }
		public bool ReqTypeSpecified { get { return ReqTypeHasVal; } }
	}

}
