/*
 * Message 767 has no fields, so its id is its whole content; the matching Ret type uses id 768.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)767)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_AddShenShouSelectCount_Ask
	{
	}
}
