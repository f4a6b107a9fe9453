/*
 * Carries the soul stone slots as repeated protobuf field 1 of SMDPetSoulStoneUnit, in a
 * getter-only list that is never null and stays empty when no slot is sent.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>Every soul stone slot's level.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2531)]
    public class GC_SyncPetSoulStoneData
    {
        private readonly List<SMDPetSoulStoneUnit> _SoulStone = new List<SMDPetSoulStoneUnit>();
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDPetSoulStoneUnit")]
        public List<SMDPetSoulStoneUnit> SoulStone
        {
            get { return _SoulStone; }
        }
    }
}
