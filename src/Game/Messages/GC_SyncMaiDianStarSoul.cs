/*
 * Carries two repeated protobuf fields: deployed suit ids as ints (tag 1) and SMDMaiDianSuit
 * records (tag 2).
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The MaiDian star-soul data at login: the deployed suit ids and every suit.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2920)]
    public class GC_SyncMaiDianStarSoul
    {
        /// <summary>
        /// Both lists are built once and are never null; an absent field leaves them empty.
        /// </summary>
        private readonly List<int> _ActiveList = new List<int>();
        [global::ProtoBuf.ProtoMember(1)]
        public List<int> ActiveList
        {
            get { return _ActiveList; }
        }

        private readonly List<SMDMaiDianSuit> _SuitList = new List<SMDMaiDianSuit>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDMaiDianSuit")]
        public List<SMDMaiDianSuit> SuitList
        {
            get { return _SuitList; }
        }
    }
}
