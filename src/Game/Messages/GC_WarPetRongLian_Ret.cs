/*
 * Carries the item ids as repeated int field 1 in a getter-only list that is never null and is
 * empty when nothing is gained.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The items got by melting war-pet items.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2721)]
    public class GC_WarPetRongLian_Ret
    {
        private readonly List<int> _ItemIdList = new List<int>();
        [global::ProtoBuf.ProtoMember(1)]
        public List<int> ItemIdList
        {
            get { return _ItemIdList; }
        }
    }
}
