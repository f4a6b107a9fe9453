/*
 * Wraps a ranking as one repeated SMDShenYuRechargeRankUnit field. It is kept in a readonly list
 * that decoding appends to, and it writes nothing when empty.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The ShenYu cross-server recharge or consume ranking.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDShenYuRechargeRankData
    {
        private readonly List<SMDShenYuRechargeRankUnit> _RankUnit = new List<SMDShenYuRechargeRankUnit>();
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDShenYuRechargeRankUnit")]
        public List<SMDShenYuRechargeRankUnit> RankUnit
        {
            get { return _RankUnit; }
        }
    }
}
