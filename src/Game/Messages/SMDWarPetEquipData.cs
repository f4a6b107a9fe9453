/*
 * Describes one war-pet equipment item as six required protobuf-net members, tags 1 to 6: a long
 * guid and five ints for table id, slot, strengthen level, star level and strengthen experience.
 * Every setter raises its own flag, exposed by the Specified property of the same stem, so callers
 * can tell an explicit 0 from a field that was never set. SMDWarPetBaseData.BagList and
 * SMDWarPetData.EquipedList both use this same shape.
 */
namespace Shark
{
    /// <summary>One war-pet equipment: guid, Tab_WarPetEquip id, slot, strengthen level, star level and strengthen experience.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDWarPetEquipData
    {
        private bool GuidHasVal = false;
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified { get { return GuidHasVal; } }

        private bool TabIdHasVal = false;
        public int _TabId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int TabId
        {
            get { return _TabId; }
            set { _TabId = value; TabIdHasVal = true; }
        }
        public bool TabIdSpecified { get { return TabIdHasVal; } }

        private bool ComponentHasVal = false;
        /// <summary>
        /// The slot is a plain int, and no check ties it to a valid slot range.
        /// </summary>
        public int _Component;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Component
        {
            get { return _Component; }
            set { _Component = value; ComponentHasVal = true; }
        }
        public bool ComponentSpecified { get { return ComponentHasVal; } }

        private bool StrengthenLevelHasVal = false;
        public int _StrengthenLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int StrengthenLevel
        {
            get { return _StrengthenLevel; }
            set { _StrengthenLevel = value; StrengthenLevelHasVal = true; }
        }
        public bool StrengthenLevelSpecified { get { return StrengthenLevelHasVal; } }

        private bool StarLevelHasVal = false;
        public int _StarLevel;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int StarLevel
        {
            get { return _StarLevel; }
            set { _StarLevel = value; StarLevelHasVal = true; }
        }
        public bool StarLevelSpecified { get { return StarLevelHasVal; } }

        private bool SkilledExpHasVal = false;
        /// <summary>
        /// Experience and StrengthenLevel are set independently, so keeping the two consistent is
        /// up to whoever fills the message.
        /// </summary>
        public int _SkilledExp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int SkilledExp
        {
            get { return _SkilledExp; }
            set { _SkilledExp = value; SkilledExpHasVal = true; }
        }
        public bool SkilledExpSpecified { get { return SkilledExpHasVal; } }
    }
}
