/*
 * Carries message 841 with one required long end time. The flag raised by its setter tells an
 * assigned zero apart from an untouched field.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)841)]
	public  class GC_SyncCollectActivityInfo
	{
		
        /// <summary>
        /// Writing _CollectActivityEndTime directly leaves this false.
        /// </summary>
        private bool CollectActivityEndTimeHasVal = false;
        public long _CollectActivityEndTime;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public long CollectActivityEndTime
        {
            get { return _CollectActivityEndTime;}
            set { _CollectActivityEndTime = value; CollectActivityEndTimeHasVal = true;}
        }
		public bool CollectActivityEndTimeSpecified { get { return CollectActivityEndTimeHasVal; } }
	}

}
