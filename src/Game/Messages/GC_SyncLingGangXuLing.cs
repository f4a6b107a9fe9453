using System.Collections.Generic;

namespace Shark
{
    /// <summary>The level of each LingGang XuLing type (index = type - 1).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2743)]
    public class GC_SyncLingGangXuLing
    {
        private readonly List<int> _LevelList = new List<int>();
        [global::ProtoBuf.ProtoMember(1)]
        public List<int> LevelList
        {
            get { return _LevelList; }
        }
    }
}
