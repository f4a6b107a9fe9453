/*
 * Sends the full bag: its size, plus separate lists for item stacks and equipment. BagSize keeps a
 * flag raised by its setter. Both lists are created empty and cannot be replaced, only added to.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The whole bag: its size, its item stacks and its equipment.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2813)]
    public class GC_SyncBagItems
    {
        private bool BagSizeHasVal = false;
        public int _BagSize;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int BagSize
        {
            get { return _BagSize; }
            set { _BagSize = value; BagSizeHasVal = true; }
        }
        public bool BagSizeSpecified { get { return BagSizeHasVal; } }

        private readonly List<SMDComItem> _ItemList = new List<SMDComItem>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDComItem")]
        public List<SMDComItem> ItemList
        {
            get { return _ItemList; }
        }

        /// <summary>
        /// Equipment travels on its own tag 3, apart from the stacks on tag 2, so a reader must
        /// merge both lists to see the whole bag.
        /// </summary>
        private readonly List<SMDEquipItem> _EquipList = new List<SMDEquipItem>();
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDEquipItem")]
        public List<SMDEquipItem> EquipList
        {
            get { return _EquipList; }
        }
    }
}
