/*
 * Syncs the JieYuan items and the per-slot strengthen levels as two repeated fields filled in
 * place.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The JieYuan items and the strengthen level of each of the 10 slots.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2731)]
    public class GC_SyncJieYuanData
    {
        private readonly List<SMDJieYuanItemUnit> _ItemList = new List<SMDJieYuanItemUnit>();
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDJieYuanItemUnit")]
        public List<SMDJieYuanItemUnit> ItemList
        {
            get { return _ItemList; }
        }

        /// <summary>
        /// Holds one level per slot in list order, so index 0 is the first slot. The summary gives
        /// 10 slots, but nothing here enforces that count.
        /// </summary>
        private readonly List<int> _StrengthenLevel = new List<int>();
        [global::ProtoBuf.ProtoMember(2)]
        public List<int> StrengthenLevel
        {
            get { return _StrengthenLevel; }
        }
    }
}
