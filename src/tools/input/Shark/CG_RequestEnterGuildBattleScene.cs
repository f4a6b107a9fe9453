/*
 * Declares message number 560 with no fields, so an instance encodes to an empty payload.
 */
using ProtoBuf;

namespace Shark
{
    [Message(560)]
    [ProtoContract]
    public class CG_RequestEnterGuildBattleScene
    {
    }
}
