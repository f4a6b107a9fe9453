/*
 * Declares CG_OpenTreasureWarehouse_Ask, a contract with no members, so it encodes empty.
 */
namespace Shark
{
    [MessageAttribute(ECSMsgDef.CG_OpenTreasureWarehouse_Ask)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_OpenTreasureWarehouse_Ask
    {
    }
}
