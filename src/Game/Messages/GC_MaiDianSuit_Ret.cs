/*
 * Answers a suit deploy request with the action taken, a suit id, the ids now deployed and the
 * full suit records. Action and SuitId record assignment through their setters. The two lists are
 * created empty with each object and have no setter, so they can only be filled in place, never
 * replaced.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The answer to CG_MaiDianSuit_Ask: the action done, the deployed suit ids and the suits now.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2921)]
    public class GC_MaiDianSuit_Ret
    {
        private bool ActionHasVal = false;
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
            get { return _Action; }
            set { _Action = value; ActionHasVal = true; }
        }
        public bool ActionSpecified { get { return ActionHasVal; } }

        private bool SuitIdHasVal = false;
        public int _SuitId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int SuitId
        {
            get { return _SuitId; }
            set { _SuitId = value; SuitIdHasVal = true; }
        }
        public bool SuitIdSpecified { get { return SuitIdHasVal; } }

        /// <summary>
        /// An empty list writes no entries for tag 3 and reads back as empty, never null.
        /// </summary>
        private readonly List<int> _ActiveList = new List<int>();
        [global::ProtoBuf.ProtoMember(3)]
        public List<int> ActiveList
        {
            get { return _ActiveList; }
        }

        private readonly List<SMDMaiDianSuit> _SuitList = new List<SMDMaiDianSuit>();
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDMaiDianSuit")]
        public List<SMDMaiDianSuit> SuitList
        {
            get { return _SuitList; }
        }
    }
}
