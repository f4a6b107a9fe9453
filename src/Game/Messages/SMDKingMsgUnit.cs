/*
 * An empty proto contract: it has no members and writes no fields.
 */
namespace Shark
{
    [global::ProtoBuf.ProtoContract()]
    public class SMDKingMsgUnit
    {
    }
}
