/*
 * Message 782 has no fields; only its id is meaningful.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)782)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_Sync_SJCopySceneStart
	{
	}
}
