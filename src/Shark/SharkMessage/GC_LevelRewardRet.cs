/*
 * Protobuf contract with no members, so it serializes to an empty body.
 */
using ProtoBuf;

namespace Shark
{
	[Message(667)]
	[ProtoContract]
	public class GC_LevelRewardRet
	{
	}
}
