/*
 * Wraps a ranking as one repeated SMDRankUnit field. The list starts empty, is readonly and has no
 * setter, so decoded entries are appended to this instance rather than replacing it.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>One server-opening ranking: its list of ranked players.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDKaiFuPaiHangRankData
    {
        private readonly List<SMDRankUnit> _RankList = new List<SMDRankUnit>();
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDRankUnit")]
        public List<SMDRankUnit> RankList
        {
            get { return _RankList; }
        }
    }
}
