/*
 * Fieldless message 838; its message number alone carries the request.
 */
using Lidgren.Network;

namespace Shark
{
	[global::ProtoBuf.ProtoContract()]
	[global::MessageAttribute((ushort)838)]
	public  class CG_RequestChampionReward
	{
	}

}
