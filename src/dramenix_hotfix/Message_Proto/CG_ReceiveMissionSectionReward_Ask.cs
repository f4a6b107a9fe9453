/*
 * Message 781 has no fields; its id is its whole content.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)781)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_ReceiveMissionSectionReward_Ask
	{
	}
}
