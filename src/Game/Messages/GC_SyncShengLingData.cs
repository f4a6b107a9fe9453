/*
 * Carries the activated ShengLing as repeated protobuf field 1 of SMDShengLingUnit; the
 * getter-only list is never null and is empty when none are sent.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>Every activated ShengLing.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2528)]
    public class GC_SyncShengLingData
    {
        private readonly List<SMDShengLingUnit> _ShengLing = new List<SMDShengLingUnit>();
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDShengLingUnit")]
        public List<SMDShengLingUnit> ShengLing
        {
            get { return _ShengLing; }
        }
    }
}
