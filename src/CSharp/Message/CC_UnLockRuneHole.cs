/*
 * Declares GC_UnLockRuneHole, a contract with no members, so it encodes empty.
 */
namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_UnLockRuneHole)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UnLockRuneHole
    {
    }
}
