/*
 * Defines field-less message 558, so an instance carries nothing but its type.
 */
using ProtoBuf;

namespace Shark
{
    [Message(558)]
    [ProtoContract]
    public class CG_RequestGuildBattleInfo
    {
    }
}
