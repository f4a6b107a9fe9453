/*
 * Describes one role as a protobuf-net contract of fourteen members: twelve required scalars, a
 * repeated equipment list and an optional face data object. Each scalar lives in a public _ field
 * beside a private flag that only its property setter turns on, and a ...Specified property reads
 * the flag back. Equip is a read-only list created once per instance, so it is filled in place
 * rather than replaced. KneadFace has no flag and defaults to null.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>One role of the account's role list, as the server sends it after login.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class CharListUnit
    {
        /// <summary>
        /// The same flag pattern repeats for every scalar below: false on a new instance, set true
        /// by the setter and never reset.
        /// </summary>
        private bool CharGuidHasVal = false;
        public long _CharGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long CharGuid
        {
            get { return _CharGuid; }
            set { _CharGuid = value; CharGuidHasVal = true; }
        }
        public bool CharGuidSpecified { get { return CharGuidHasVal; } }

        private bool CharNameHasVal = false;
        /// <summary>
        /// CharName is a string, so it can be null, and assigning null still marks it given.
        /// </summary>
        public string _CharName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string CharName
        {
            get { return _CharName; }
            set { _CharName = value; CharNameHasVal = true; }
        }
        public bool CharNameSpecified { get { return CharNameHasVal; } }

        private bool CharLvlHasVal = false;
        public int _CharLvl;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int CharLvl
        {
            get { return _CharLvl; }
            set { _CharLvl = value; CharLvlHasVal = true; }
        }
        public bool CharLvlSpecified { get { return CharLvlHasVal; } }

        private bool CharMenPaiHasVal = false;
        public int _CharMenPai;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int CharMenPai
        {
            get { return _CharMenPai; }
            set { _CharMenPai = value; CharMenPaiHasVal = true; }
        }
        public bool CharMenPaiSpecified { get { return CharMenPaiHasVal; } }

        private bool CharSexHasVal = false;
        public int _CharSex;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int CharSex
        {
            get { return _CharSex; }
            set { _CharSex = value; CharSexHasVal = true; }
        }
        public bool CharSexSpecified { get { return CharSexHasVal; } }

        private bool CharCombatPowerHasVal = false;
        public long _CharCombatPower;
        /// <summary>
        /// CharCombatPower is a long at tag 6, so large power values are not cut to 32 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public long CharCombatPower
        {
            get { return _CharCombatPower; }
            set { _CharCombatPower = value; CharCombatPowerHasVal = true; }
        }
        public bool CharCombatPowerSpecified { get { return CharCombatPowerHasVal; } }

        private bool BanTimeHasVal = false;
        public long _BanTime;
        /// <summary>
        /// BanTime is a long, and this class enforces no unit or meaning on it; it only stores and
        /// carries the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public long BanTime
        {
            get { return _BanTime; }
            set { _BanTime = value; BanTimeHasVal = true; }
        }
        public bool BanTimeSpecified { get { return BanTimeHasVal; } }

        private bool YuanShenLevelHasVal = false;
        public int _YuanShenLevel;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int YuanShenLevel
        {
            get { return _YuanShenLevel; }
            set { _YuanShenLevel = value; YuanShenLevelHasVal = true; }
        }
        public bool YuanShenLevelSpecified { get { return YuanShenLevelHasVal; } }

        /// <summary>
        /// AvatarHair, AvatarCloth and AvatarWeapon (tags 9 to 11) are plain ints stored as given.
        /// </summary>
        private bool AvatarHairHasVal = false;
        public int _AvatarHair;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int AvatarHair
        {
            get { return _AvatarHair; }
            set { _AvatarHair = value; AvatarHairHasVal = true; }
        }
        public bool AvatarHairSpecified { get { return AvatarHairHasVal; } }

        private bool AvatarClothHasVal = false;
        public int _AvatarCloth;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int AvatarCloth
        {
            get { return _AvatarCloth; }
            set { _AvatarCloth = value; AvatarClothHasVal = true; }
        }
        public bool AvatarClothSpecified { get { return AvatarClothHasVal; } }

        private bool AvatarWeaponHasVal = false;
        public int _AvatarWeapon;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public int AvatarWeapon
        {
            get { return _AvatarWeapon; }
            set { _AvatarWeapon = value; AvatarWeaponHasVal = true; }
        }
        public bool AvatarWeaponSpecified { get { return AvatarWeaponHasVal; } }

        private bool ActivityAvatarIdHasVal = false;
        public int _ActivityAvatarId;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
        public int ActivityAvatarId
        {
            get { return _ActivityAvatarId; }
            set { _ActivityAvatarId = value; ActivityAvatarIdHasVal = true; }
        }
        public bool ActivityAvatarIdSpecified { get { return ActivityAvatarIdHasVal; } }

        /// <summary>
        /// Created once and readonly, so the list reference never changes. protobuf-net fills it
        /// through the getter, and a new message starts with an empty list, never null.
        /// </summary>
        private readonly List<SMDEquipItem> _Equip = new List<SMDEquipItem>();
        /// <summary>
        /// There is no IsRequired here because tag 13 is repeated, and zero entries is a valid
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, TypeName = "Shark.SMDEquipItem")]
        public List<SMDEquipItem> Equip
        {
            get { return _Equip; }
        }

        /// <summary>
        /// Starts null, and with no flag a null value is the only sign that no face data came.
        /// </summary>
        private SMDKneadFaceFinalData _KneadFace = null;
        /// <summary>
        /// Optional tag 14, unlike tags 1 to 12, which are all required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, TypeName = "Shark.SMDKneadFaceFinalData")]
        public SMDKneadFaceFinalData KneadFace
        {
            get { return _KneadFace; }
            // Plain setter with no flag, so assigning null clears it.
            set { _KneadFace = value; }
        }
    }
}
