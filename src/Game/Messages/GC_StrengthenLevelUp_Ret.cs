/*
 * Reports a strengthen attempt: its type, whether the level rose, the pet's guid and data, and the
 * strengthen score left. Each scalar keeps a flag raised by its setter and read by its Specified
 * property. WarPet is the only optional tag, and it counts as present only when it is both set and
 * non-null.
 */
namespace Shark
{
    /// <summary>Result of CG_StrengthenLevelUp: the type, whether the level rose, the pet with its equipment and the strengthen score left.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2720)]
    public class GC_StrengthenLevelUp_Ret
    {
        private bool TypeHasVal = false;
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified { get { return TypeHasVal; } }

        /// <summary>
        /// IsLevelUp false with IsLevelUpSpecified true is a real result, an attempt that did not
        /// raise the level, not a missing value.
        /// </summary>
        private bool IsLevelUpHasVal = false;
        public bool _IsLevelUp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsLevelUp
        {
            get { return _IsLevelUp; }
            set { _IsLevelUp = value; IsLevelUpHasVal = true; }
        }
        public bool IsLevelUpSpecified { get { return IsLevelUpHasVal; } }

        private bool WarPetGuidHasVal = false;
        public long _WarPetGuid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long WarPetGuid
        {
            get { return _WarPetGuid; }
            set { _WarPetGuid = value; WarPetGuidHasVal = true; }
        }
        public bool WarPetGuidSpecified { get { return WarPetGuidHasVal; } }

        private bool WarPetHasVal = false;
        public SMDWarPetData _WarPet;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public SMDWarPetData WarPet
        {
            get { return _WarPet; }
            set { _WarPet = value; WarPetHasVal = true; }
        }
        /// <summary>
        /// Setting WarPet to null still raises the flag, so the null check keeps an empty pet from
        /// being reported. The guid in tag 3 still names the pet either way.
        /// </summary>
        public bool WarPetSpecified { get { return _WarPet != null && WarPetHasVal; } }

        private bool EquipExpHasVal = false;
        public int _EquipExp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int EquipExp
        {
            get { return _EquipExp; }
            set { _EquipExp = value; EquipExpHasVal = true; }
        }
        public bool EquipExpSpecified { get { return EquipExpHasVal; } }
    }
}
