/*
 * Top of a three-level nest: this tag 1 list holds SMDVipHaoliStage entries, and each of those
 * holds SMDVipHaoliTask entries.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The VIP HaoLi state: one entry per stage.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDVipHaoliData
    {
        private readonly List<SMDVipHaoliStage> _Data = new List<SMDVipHaoliStage>();
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDVipHaoliStage")]
        public List<SMDVipHaoliStage> Data
        {
            get { return _Data; }
        }
    }
}
