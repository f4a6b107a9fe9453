/*
 * Message 783 has no fields; its id is its only content.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)783)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ShowBloodTips
	{
	}
}
