/*
 * Carries two parallel repeated int lists, Ids (tag 1) and Values (tag 2), paired by index.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>Mission data values (EMissionDataId) the server changed: Ids[i] now holds Values[i].</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2951)]
    public class GC_UpdateMissionData
    {
        private readonly List<int> _Ids = new List<int>();
        [global::ProtoBuf.ProtoMember(1)]
        public List<int> Ids
        {
            get { return _Ids; }
        }

        /// <summary>
        /// Lengths are not checked against each other; e.g. Ids [3, 7] with Values [10, 0] set id 3
        /// to 10 and id 7 to 0.
        /// </summary>
        private readonly List<int> _Values = new List<int>();
        [global::ProtoBuf.ProtoMember(2)]
        public List<int> Values
        {
            get { return _Values; }
        }
    }
}
