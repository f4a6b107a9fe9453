/*
 * Describes one contributor as a protobuf-net contract with tags 1 to 10: a long guid, a name, a
 * contribution score, a repeated list of AvatarColorInfo, and six int look fields (weapon, hair
 * and cloth model ids, occupation, sex, wing). Every scalar setter flips its own presence flag,
 * which is read back through the Specified property of the same stem. The colour list has no flag
 * and is never null.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>One contributor of a XingYu star and the looks the star info shows.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDStarCraftStarShareData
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

        private bool RoleNameHasVal = false;
        /// <summary>
        /// A string may be null, and the setter still raises the flag, so RoleNameSpecified can be
        /// true while RoleName is null.
        /// </summary>
        public string _RoleName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string RoleName
        {
            get { return _RoleName; }
            set { _RoleName = value; RoleNameHasVal = true; }
        }
        public bool RoleNameSpecified { get { return RoleNameHasVal; } }

        private bool ShareScoreHasVal = false;
        /// <summary>
        /// An int score, so a contribution above 2147483647 cannot be carried.
        /// </summary>
        public int _ShareScore;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int ShareScore
        {
            get { return _ShareScore; }
            set { _ShareScore = value; ShareScoreHasVal = true; }
        }
        public bool ShareScoreSpecified { get { return ShareScoreHasVal; } }

        /// <summary>
        /// The list has no setter, so deserialization fills this same instance, and entries keep
        /// the order they arrive in.
        /// </summary>
        private readonly List<AvatarColorInfo> _AvatarColorInfo = new List<AvatarColorInfo>();
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.AvatarColorInfo")]
        public List<AvatarColorInfo> AvatarColorInfo
        {
            get { return _AvatarColorInfo; }
        }

        private bool WeaponModelIDHasVal = false;
        /// <summary>
        /// Weapon, hair and cloth ids are plain ints with no range check. Because 0 is a legal
        /// value, only the Specified flag tells an explicit 0 from a field that was never set.
        /// </summary>
        public int _WeaponModelID;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int WeaponModelID
        {
            get { return _WeaponModelID; }
            set { _WeaponModelID = value; WeaponModelIDHasVal = true; }
        }
        public bool WeaponModelIDSpecified { get { return WeaponModelIDHasVal; } }

        private bool HairModelIDHasVal = false;
        public int _HairModelID;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int HairModelID
        {
            get { return _HairModelID; }
            set { _HairModelID = value; HairModelIDHasVal = true; }
        }
        public bool HairModelIDSpecified { get { return HairModelIDHasVal; } }

        private bool ClothModelIDHasVal = false;
        public int _ClothModelID;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int ClothModelID
        {
            get { return _ClothModelID; }
            set { _ClothModelID = value; ClothModelIDHasVal = true; }
        }
        public bool ClothModelIDSpecified { get { return ClothModelIDHasVal; } }

        private bool OccupationHasVal = false;
        /// <summary>
        /// Occupation and Sex are raw ints, and no enum type is applied, so any int round-trips
        /// unchanged.
        /// </summary>
        public int _Occupation;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int Occupation
        {
            get { return _Occupation; }
            set { _Occupation = value; OccupationHasVal = true; }
        }
        public bool OccupationSpecified { get { return OccupationHasVal; } }

        private bool SexHasVal = false;
        public int _Sex;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int Sex
        {
            get { return _Sex; }
            set { _Sex = value; SexHasVal = true; }
        }
        public bool SexSpecified { get { return SexHasVal; } }

        private bool WingHasVal = false;
        /// <summary>
        /// When it is unset, Wing reads as 0 and WingSpecified as false, and that flag is the only
        /// way to tell it from a wing id of 0.
        /// </summary>
        public int _Wing;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int Wing
        {
            get { return _Wing; }
            set { _Wing = value; WingHasVal = true; }
        }
        public bool WingSpecified { get { return WingHasVal; } }
    }
}
