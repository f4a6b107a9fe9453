/*
 * Protobuf contract with no members, so its serialized body is empty.
 */
using ProtoBuf;

namespace Shark
{
	[Message(666)]
	[ProtoContract]
	public class CG_LevelRewardAsk
	{
	}
}
