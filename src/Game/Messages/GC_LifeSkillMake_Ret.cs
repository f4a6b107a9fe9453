/*
 * Carries four required ints for protobuf-net, tags 1 to 4 in field order: the skill id, the item
 * id, the item count and the vitality. Each int lives in a public _ field beside a private flag
 * that only the property setter turns on.
 */
namespace Shark
{
    /// <summary>A life-skill make done: the skill, the item made and the vitality left.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2741)]
    public class GC_LifeSkillMake_Ret
    {
        private bool skillIdHasVal = false;
        public int _skillId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int skillId
        {
            get { return _skillId; }
            set { _skillId = value; skillIdHasVal = true; }
        }
        public bool skillIdSpecified { get { return skillIdHasVal; } }

        private bool itemIdHasVal = false;
        public int _itemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; itemIdHasVal = true; }
        }
        public bool itemIdSpecified { get { return itemIdHasVal; } }

        /// <summary>
        /// itemCount is stored as given, with no check that it is positive.
        /// </summary>
        private bool itemCountHasVal = false;
        public int _itemCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int itemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; itemCountHasVal = true; }
        }
        public bool itemCountSpecified { get { return itemCountHasVal; } }

        /// <summary>
        /// vitality is tag 4, and any int, 0 included, is stored and marks the value given.
        /// </summary>
        private bool vitalityHasVal = false;
        public int _vitality;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int vitality
        {
            get { return _vitality; }
            set { _vitality = value; vitalityHasVal = true; }
        }
        /// <summary>
        /// Once true it stays true, because no member resets the flags.
        /// </summary>
        public bool vitalitySpecified { get { return vitalityHasVal; } }
    }
}
