/*
 * Describes the main player in ten protobuf fields: eight required scalars for identity and
 * displayed attributes, an optional scene id and an optional SMDMission. Each scalar pairs a
 * public backing field, a private HasVal flag set by its setter, and a Specified property that
 * reads that flag. Decoding assigns through the setters, so every field that arrives is marked
 * present.
 */
namespace Shark
{
    /// <summary>The main player as it enters the world: who it is, the attributes the HUD and the settings show, the scene (Tab_SceneClass id) it is in and the missions it holds.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2305)]
    public class GC_SyncMainPlayer
    {
        private bool GuidHasVal = false;
        /// <summary>
        /// The backing fields are public; writing _Guid or any other underscore field directly
        /// leaves its flag false, so the matching Specified property stays false.
        /// </summary>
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
        /// RoleNameSpecified checks only the flag, not null, so assigning null still reports the
        /// name as present, unlike the null-checking Specified properties of message-typed members
        /// elsewhere.
        /// </summary>
        public string _RoleName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string RoleName
        {
            get { return _RoleName; }
            set { _RoleName = value; RoleNameHasVal = true; }
        }
        public bool RoleNameSpecified { get { return RoleNameHasVal; } }

        private bool LevelHasVal = false;
        public int _Level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { return LevelHasVal; } }

        private bool MenPaiHasVal = false;
        public int _MenPai;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int MenPai
        {
            get { return _MenPai; }
            set { _MenPai = value; MenPaiHasVal = true; }
        }
        public bool MenPaiSpecified { get { return MenPaiHasVal; } }

        private bool SexHasVal = false;
        public int _Sex;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int Sex
        {
            get { return _Sex; }
            set { _Sex = value; SexHasVal = true; }
        }
        public bool SexSpecified { get { return SexHasVal; } }

        private bool CombatValueHasVal = false;
        /// <summary>
        /// Held as a long, like Guid, because an int would stop at 2,147,483,647.
        /// </summary>
        public long _CombatValue;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public long CombatValue
        {
            get { return _CombatValue; }
            set { _CombatValue = value; CombatValueHasVal = true; }
        }
        public bool CombatValueSpecified { get { return CombatValueHasVal; } }

        private bool VipLvlHasVal = false;
        public int _VipLvl;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int VipLvl
        {
            get { return _VipLvl; }
            set { _VipLvl = value; VipLvlHasVal = true; }
        }
        public bool VipLvlSpecified { get { return VipLvlHasVal; } }

        private bool ServerIdHasVal = false;
        public int _ServerId;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int ServerId
        {
            get { return _ServerId; }
            set { _ServerId = value; ServerIdHasVal = true; }
        }
        public bool ServerIdSpecified { get { return ServerIdHasVal; } }

        private bool SceneIdHasVal = false;
        public int _SceneId;
        /// <summary>
        /// Unlike tags 1 to 8 this field is optional, so SceneIdSpecified is how a reader tells a
        /// scene id of 0 that was sent from a scene id that never arrived.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public int SceneId
        {
            get { return _SceneId; }
            set { _SceneId = value; SceneIdHasVal = true; }
        }
        public bool SceneIdSpecified { get { return SceneIdHasVal; } }

        /// <summary>
        /// Mission has no flag and no Specified property, so null is the only sign that the field
        /// was absent.
        /// </summary>
        public SMDMission _Mission;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, TypeName = "Shark.SMDMission")]
        public SMDMission Mission
        {
            get { return _Mission; }
            set { _Mission = value; }
        }
    }
}
