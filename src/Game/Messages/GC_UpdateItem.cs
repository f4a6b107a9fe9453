/*
 * Carries two optional members, a bag stack (SMDComItem, tag 1) and an equipment (SMDEquipItem,
 * tag 2), each with its own flag and a null-checking Specified property.
 */
namespace Shark
{
    /// <summary>An item stack of the bag added or changed (Item), or an equipment (Equip).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2814)]
    public class GC_UpdateItem
    {
        private bool ItemHasVal = false;
        public SMDComItem _Item;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDComItem Item
        {
            get { return _Item; }
            set { _Item = value; ItemHasVal = true; }
        }
        /// <summary>
        /// Nothing stops both or neither from being set, so a handler should test ItemSpecified and
        /// EquipSpecified separately.
        /// </summary>
        public bool ItemSpecified { get { return Item != null && ItemHasVal; } }

        private bool EquipHasVal = false;
        public SMDEquipItem _Equip;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public SMDEquipItem Equip
        {
            get { return _Equip; }
            set { _Equip = value; EquipHasVal = true; }
        }
        public bool EquipSpecified { get { return Equip != null && EquipHasVal; } }
    }
}
