/*
 * Syncs every achievement's progress and status as one repeated field. The list starts empty and
 * is filled in place, so a message with no achievements reads back as an empty list.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>Every achievement's progress and status.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2533)]
    public class GC_SyncAchievementData
    {
        private readonly List<SMDAchievementUnitData> _Achievement = new List<SMDAchievementUnitData>();
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDAchievementUnitData")]
        public List<SMDAchievementUnitData> Achievement
        {
            get { return _Achievement; }
        }
    }
}
