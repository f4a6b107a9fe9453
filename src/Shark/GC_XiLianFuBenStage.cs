/*
 * Carries message 820 with one required integer Stage. The explicit default(int) start value is
 * zero, and StageSpecified stays false until the setter runs.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)820)]
	public  class GC_XiLianFuBenStage
	{
		
        private bool StageHasVal = false;
        public int _Stage = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
        public int Stage
        {
            get { return _Stage;}
            set { _Stage = value; StageHasVal = true;}
        }
		public bool StageSpecified { get { return StageHasVal; } }
	}

}
