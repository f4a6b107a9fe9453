/*
 * Carries two parallel repeated lists, int Ids (tag 1) and bool Values (tag 2), paired by index
 * like GC_UpdateMissionData.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>Mission flags (EMissionFlagId) the server changed: Ids[i] is now Values[i].</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2952)]
    public class GC_UpdateMissionFlag
    {
        private readonly List<int> _Ids = new List<int>();
        [global::ProtoBuf.ProtoMember(1)]
        public List<int> Ids
        {
            get { return _Ids; }
        }

        /// <summary>
        /// Lengths are not checked against each other; e.g. Ids [4] with Values [false] clears flag
        /// 4.
        /// </summary>
        private readonly List<bool> _Values = new List<bool>();
        [global::ProtoBuf.ProtoMember(2)]
        public List<bool> Values
        {
            get { return _Values; }
        }
    }
}
