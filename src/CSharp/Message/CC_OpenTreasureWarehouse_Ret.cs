/*
 * Models the GC_OpenTreasureWarehouse_Ret contract, which has two repeated fields:
 * SMDTreasureWarehouse entries in field 1 and SMDTreasureRecord entries in field 2. Both start as
 * empty lists.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_OpenTreasureWarehouse_Ret)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_OpenTreasureWarehouse_Ret
    {
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDTreasureWarehouse")]
        public List<SMDTreasureWarehouse> Item = new List<SMDTreasureWarehouse>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDTreasureRecord")]
        public List<SMDTreasureRecord> Record = new List<SMDTreasureRecord>();
    }
}
