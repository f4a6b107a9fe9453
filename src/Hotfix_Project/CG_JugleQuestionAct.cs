/*
 * Empty protobuf contract tagged Message 859; it has no members to serialize.
 */
using ProtoBuf;

namespace Shark;

[ProtoContract]
[Message(859)]
public class CG_JugleQuestionAct
{
}
