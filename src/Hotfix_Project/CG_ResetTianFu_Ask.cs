/*
 * Empty protobuf contract tagged Message 861; it carries no fields.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(861)]
public class CG_ResetTianFu_Ask
{
}
