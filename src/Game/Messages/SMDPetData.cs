/*
 * Bundles a mount record: required level and experience, an optional byte array, the selected
 * mount id, and three repeated lists for skills, expiry times and stars. The scalar ints use the
 * HasVal and Specified pairing. The lists are readonly instances that decoding fills in place.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The mount data sent whole at login: level, experience, unlocked mounts (bit flags), the ridden one, skills, expiry and stars.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDPetData
    {
        private bool LevelHasVal = false;
        public int _Level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { return LevelHasVal; } }

        private bool ExpHasVal = false;
        public int _Exp;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; ExpHasVal = true; }
        }
        public bool ExpSpecified { get { return ExpHasVal; } }

        /// <summary>
        /// PetMount has no HasVal flag and no Specified property, so a null array is its only sign
        /// of absence; the setter stores whatever array reference it receives.
        /// </summary>
        private byte[] _PetMount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public byte[] PetMount
        {
            get { return _PetMount; }
            set { _PetMount = value; }
        }

        /// <summary>
        /// SelMountId is a separate required int, and nothing in this class checks that it names a
        /// mount found in PetMount or in the lists below.
        /// </summary>
        private bool SelMountIdHasVal = false;
        public int _SelMountId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int SelMountId
        {
            get { return _SelMountId; }
            set { _SelMountId = value; SelMountIdHasVal = true; }
        }
        public bool SelMountIdSpecified { get { return SelMountIdHasVal; } }

        private readonly List<SMDPetSkillData> _MountSkill = new List<SMDPetSkillData>();
        [global::ProtoBuf.ProtoMember(5, TypeName = "Shark.SMDPetSkillData")]
        public List<SMDPetSkillData> MountSkill
        {
            get { return _MountSkill; }
        }

        /// <summary>
        /// Entries in ExpireData and PetStarData carry their own Id, so a reader finds a mount's
        /// entry by matching that Id rather than by list position.
        /// </summary>
        private readonly List<SMDPetExpireData> _ExpireData = new List<SMDPetExpireData>();
        [global::ProtoBuf.ProtoMember(6, TypeName = "Shark.SMDPetExpireData")]
        public List<SMDPetExpireData> ExpireData
        {
            get { return _ExpireData; }
        }

        private readonly List<SMDPetStarData> _PetStarData = new List<SMDPetStarData>();
        [global::ProtoBuf.ProtoMember(7, TypeName = "Shark.SMDPetStarData")]
        public List<SMDPetStarData> PetStarData
        {
            get { return _PetStarData; }
        }
    }
}
