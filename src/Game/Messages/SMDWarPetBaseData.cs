/*
 * Gathers the whole war-pet state into one message: repeated pets (tag 1) and bag equipment (tag
 * 2), three required scalars (tags 3 to 5) and an optional nested SMDWarPetArrayData (tag 6). Both
 * lists are get-only and never null. The nested array is a reference that may be null, and its
 * Specified check accounts for that.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>All the war-pet data of the player: pets, equipment bag, strengthen score, level-up points, skill cooldown end and the array.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDWarPetBaseData
    {
        private readonly List<SMDWarPetData> _WarPetData = new List<SMDWarPetData>();
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDWarPetData")]
        public List<SMDWarPetData> WarPetData
        {
            get { return _WarPetData; }
        }

        /// <summary>
        /// Bag items use the same SMDWarPetEquipData shape as the equipment worn in each pet's
        /// EquipedList. Nothing here checks that a guid does not appear in both places.
        /// </summary>
        private readonly List<SMDWarPetEquipData> _BagList = new List<SMDWarPetEquipData>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDWarPetEquipData")]
        public List<SMDWarPetEquipData> BagList
        {
            get { return _BagList; }
        }

        private bool warPetEquipExpHasVal = false;
        public int _warPetEquipExp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int warPetEquipExp
        {
            get { return _warPetEquipExp; }
            set { _warPetEquipExp = value; warPetEquipExpHasVal = true; }
        }
        public bool warPetEquipExpSpecified { get { return warPetEquipExpHasVal; } }

        private bool CurrIntegralHasVal = false;
        public long _CurrIntegral;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public long CurrIntegral
        {
            get { return _CurrIntegral; }
            set { _CurrIntegral = value; CurrIntegralHasVal = true; }
        }
        public bool CurrIntegralSpecified { get { return CurrIntegralHasVal; } }

        private bool SkillCdEndTimeHasVal = false;
        public long _SkillCdEndTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public long SkillCdEndTime
        {
            get { return _SkillCdEndTime; }
            set { _SkillCdEndTime = value; SkillCdEndTimeHasVal = true; }
        }
        public bool SkillCdEndTimeSpecified { get { return SkillCdEndTimeHasVal; } }

        private bool WarPetArrayDataHasVal = false;
        public SMDWarPetArrayData _WarPetArrayData;
        /// <summary>
        /// The only member of this class marked IsRequired = false. When it is absent from a
        /// received message, the setter is not called and the field stays null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public SMDWarPetArrayData WarPetArrayData
        {
            get { return _WarPetArrayData; }
            set { _WarPetArrayData = value; WarPetArrayDataHasVal = true; }
        }
        /// <summary>
        /// Both conditions matter: assigning null raises the flag, yet this still reports false, so
        /// a null array never counts as given.
        /// </summary>
        public bool WarPetArrayDataSpecified { get { return _WarPetArrayData != null && WarPetArrayDataHasVal; } }
    }
}
