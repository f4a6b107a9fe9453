/*
 * Models the GC_AddNewJuHun contract, which holds one repeated field 1 of SMDJuHunDataUnit entries
 * and starts as an empty list.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.GC_AddNewJuHun)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_AddNewJuHun
    {
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDJuHunDataUnit")]
        public List<SMDJuHunDataUnit> List = new List<SMDJuHunDataUnit>();
    }
}
