/*
 * Empty protobuf contract tagged Message 848; it has no members to serialize.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(848)]
public class GC_RechargeGift_Ret
{
}
