/*
 * Empty protobuf contract with no fields; its type and MessageAttribute number 1800 carry all it
 * conveys.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
	[MessageAttribute(1800)]
	[ProtoContract()]
	public class CG_StoreReview_Ask
	{
	}
}
