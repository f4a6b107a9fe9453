/*
 * Fieldless message 843; its message number alone carries the reply.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)843)]
	public  class GC_ExchangeGift_Ask
	{
	}

}
