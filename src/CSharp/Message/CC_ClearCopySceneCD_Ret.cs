/*
 * Declares GC_ClearCopySceneCD_Ret, a contract with no members, so it encodes empty.
 */
namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_ClearCopySceneCD_Ret)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ClearCopySceneCD_Ret
    {
    }
}
