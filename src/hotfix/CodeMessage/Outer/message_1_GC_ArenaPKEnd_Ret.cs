/*
 * Empty protobuf contract; only its type and MessageAttribute number 1793 convey anything.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1793)]
	[ProtoContract()]
	public class GC_ArenaPKEnd_Ret
	{
	}
}
