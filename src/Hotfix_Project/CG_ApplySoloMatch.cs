/*
 * Empty protobuf contract tagged Message 868; with no members, an instance serializes to zero
 * bytes.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(868)]
public class CG_ApplySoloMatch
{
}
