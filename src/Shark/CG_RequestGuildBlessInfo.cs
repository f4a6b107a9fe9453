/*
 * Fieldless message 830; its message number alone carries the request.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)830)]
	public  class CG_RequestGuildBlessInfo
	{
	}

}
