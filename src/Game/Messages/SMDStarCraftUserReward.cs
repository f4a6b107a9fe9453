/*
 * Holds one repeated member, tag 1, of SMDStarCraftStarStatus entries. The list has no setter and
 * is never null, and nothing here stops two entries from sharing a star id.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The player's XingYu star rewards, one status per star.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDStarCraftUserReward
    {
        private readonly List<SMDStarCraftStarStatus> _StarStatus = new List<SMDStarCraftStarStatus>();
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDStarCraftStarStatus")]
        public List<SMDStarCraftStarStatus> StarStatus
        {
            get { return _StarStatus; }
        }
    }
}
