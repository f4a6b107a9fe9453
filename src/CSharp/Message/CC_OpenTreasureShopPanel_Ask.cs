/*
 * Declares CG_OpenTreasureShopPanel_Ask, a contract with no members, so it encodes empty.
 */
namespace Shark
{
    [MessageAttribute(ECSMsgDef.CG_OpenTreasureShopPanel_Ask)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_OpenTreasureShopPanel_Ask
    {
    }
}
