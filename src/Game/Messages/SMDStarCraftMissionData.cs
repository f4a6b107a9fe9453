/*
 * Describes one mission's state: a required int id (tag 1) and progress (tag 2), each tracked by a
 * set-flag, plus a repeated list of claimed stage ids at tag 3. The list has no presence flag, and
 * an empty list writes nothing for its tag.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>Progress of one XingYu ticket mission and the stages claimed.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDStarCraftMissionData
    {
        private bool IDHasVal = false;
        public int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; IDHasVal = true; }
        }
        public bool IDSpecified { get { return IDHasVal; } }

        private bool CurProgressHasVal = false;
        public int _CurProgress;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int CurProgress
        {
            get { return _CurProgress; }
            set { _CurProgress = value; CurProgressHasVal = true; }
        }
        public bool CurProgressSpecified { get { return CurProgressHasVal; } }

        /// <summary>
        /// Get-only and created with the object, so it is never null; duplicate stage ids are not
        /// rejected here.
        /// </summary>
        private readonly List<int> _RewardStageIDs = new List<int>();
        [global::ProtoBuf.ProtoMember(3)]
        public List<int> RewardStageIDs
        {
            get { return _RewardStageIDs; }
        }
    }
}
