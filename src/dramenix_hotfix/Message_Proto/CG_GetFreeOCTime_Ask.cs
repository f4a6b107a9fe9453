/*
 * Message 778 has no fields; it carries nothing beyond its id.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)778)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_GetFreeOCTime_Ask
	{
	}
}
