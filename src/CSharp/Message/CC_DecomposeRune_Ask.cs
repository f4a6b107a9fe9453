/*
 * Models the CG_DecomposeRune_Ask contract, which holds one repeated long field 1 that starts as
 * an empty list.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    [MessageAttribute(ECSMsgDef.CG_DecomposeRune_Ask)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_DecomposeRune_Ask
    {
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
        public List<long> RuneList = new List<long>();
    }
}
