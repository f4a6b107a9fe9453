/*
 * Describes a player picked from a ranking list: the ranking id, guid, combat power, appearance
 * choices, equipment shown, face data, colors and model ids. Every scalar follows one pattern: its
 * setter stores the value and raises a private flag that a Specified property reports. The face
 * data, a reference type, counts as present only when it has been set and is not null. The two
 * lists are created empty and filled in place. Wire tags run from 1 to 16 and must stay in step
 * with the sender.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The looks and power of a player picked on a ranking list.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2102)]
    public class GC_RankViewPlayerInfo
    {
        /// <summary>
        /// The lowercase names differ from the other messages but work the same way. Renaming a
        /// property does not change the binary wire format, since only tag numbers are written.
        /// </summary>
        private bool rankIdHasVal = false;
        public int _rankId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int rankId
        {
            get { return _rankId; }
            set { _rankId = value; rankIdHasVal = true; }
        }
        public bool rankIdSpecified { get { return rankIdHasVal; } }

        private bool guidHasVal = false;
        /// <summary>
        /// guid and fighting are 64-bit. Holding fighting as a long lets combat power grow past
        /// int's 2,147,483,647 limit.
        /// </summary>
        public long _guid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long guid
        {
            get { return _guid; }
            set { _guid = value; guidHasVal = true; }
        }
        public bool guidSpecified { get { return guidHasVal; } }

        private bool fightingHasVal = false;
        public long _fighting;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long fighting
        {
            get { return _fighting; }
            set { _fighting = value; fightingHasVal = true; }
        }
        public bool fightingSpecified { get { return fightingHasVal; } }

        private bool horseHasVal = false;
        public int _horse;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int horse
        {
            get { return _horse; }
            set { _horse = value; horseHasVal = true; }
        }
        public bool horseSpecified { get { return horseHasVal; } }

        private bool occupationHasVal = false;
        public int _occupation;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int occupation
        {
            get { return _occupation; }
            set { _occupation = value; occupationHasVal = true; }
        }
        public bool occupationSpecified { get { return occupationHasVal; } }

        private bool wingHasVal = false;
        public int _wing;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int wing
        {
            get { return _wing; }
            set { _wing = value; wingHasVal = true; }
        }
        public bool wingSpecified { get { return wingHasVal; } }

        /// <summary>
        /// Holds the equipment to show for the viewed player. protobuf-net adds decoded entries to
        /// this existing list, so deserializing into an instance that is reused keeps its old
        /// entries unless they are cleared first.
        /// </summary>
        private readonly List<ChatShowEquip> _OtherEquipList = new List<ChatShowEquip>();
        [global::ProtoBuf.ProtoMember(7, TypeName = "Shark.ChatShowEquip")]
        public List<ChatShowEquip> OtherEquipList
        {
            get { return _OtherEquipList; }
        }

        private bool starSoulHasVal = false;
        public int _starSoul;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int starSoul
        {
            get { return _starSoul; }
            set { _starSoul = value; starSoulHasVal = true; }
        }
        public bool starSoulSpecified { get { return starSoulHasVal; } }

        private bool onlineStateHasVal = false;
        public int _onlineState;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int onlineState
        {
            get { return _onlineState; }
            set { _onlineState = value; onlineStateHasVal = true; }
        }
        public bool onlineStateSpecified { get { return onlineStateHasVal; } }

        private bool KneadFaceFinalDataHasVal = false;
        /// <summary>
        /// Optional tag 10; unlike the int fields, this value may be null.
        /// </summary>
        public SMDKneadFaceFinalData _KneadFaceFinalData;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public SMDKneadFaceFinalData KneadFaceFinalData
        {
            get { return _KneadFaceFinalData; }
            set { _KneadFaceFinalData = value; KneadFaceFinalDataHasVal = true; }
        }
        /// <summary>
        /// Both checks are needed. Assigning null still raises the flag, so the null test keeps a
        /// cleared face from being reported as present. An object placed straight into
        /// _KneadFaceFinalData without the setter stays unreported.
        /// </summary>
        public bool KneadFaceFinalDataSpecified { get { return _KneadFaceFinalData != null && KneadFaceFinalDataHasVal; } }

        /// <summary>
        /// Repeated tag 11. It is empty when no colors are sent, and never null.
        /// </summary>
        private readonly List<AvatarColorInfo> _AvatarColorInfo = new List<AvatarColorInfo>();
        [global::ProtoBuf.ProtoMember(11, TypeName = "Shark.AvatarColorInfo")]
        public List<AvatarColorInfo> AvatarColorInfo
        {
            get { return _AvatarColorInfo; }
        }

        private bool ClothModelIDHasVal = false;
        /// <summary>
        /// The three model ids are required ints like the others. A zero read back while
        /// ClothModelIDSpecified is false means the value was never set, not model 0.
        /// </summary>
        public int _ClothModelID;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
        public int ClothModelID
        {
            get { return _ClothModelID; }
            set { _ClothModelID = value; ClothModelIDHasVal = true; }
        }
        public bool ClothModelIDSpecified { get { return ClothModelIDHasVal; } }

        private bool WeaponModelIDHasVal = false;
        public int _WeaponModelID;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true)]
        public int WeaponModelID
        {
            get { return _WeaponModelID; }
            set { _WeaponModelID = value; WeaponModelIDHasVal = true; }
        }
        public bool WeaponModelIDSpecified { get { return WeaponModelIDHasVal; } }

        private bool HairModelIDHasVal = false;
        public int _HairModelID;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true)]
        public int HairModelID
        {
            get { return _HairModelID; }
            set { _HairModelID = value; HairModelIDHasVal = true; }
        }
        public bool HairModelIDSpecified { get { return HairModelIDHasVal; } }

        private bool SexHasVal = false;
        public int _Sex;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true)]
        public int Sex
        {
            get { return _Sex; }
            set { _Sex = value; SexHasVal = true; }
        }
        public bool SexSpecified { get { return SexHasVal; } }

        /// <summary>
        /// The last tag in use is 16. A new field needs a fresh tag so that older readers skip it
        /// instead of misreading it.
        /// </summary>
        private bool WarPetTableIdHasVal = false;
        public int _WarPetTableId;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true)]
        public int WarPetTableId
        {
            get { return _WarPetTableId; }
            set { _WarPetTableId = value; WarPetTableIdHasVal = true; }
        }
        public bool WarPetTableIdSpecified { get { return WarPetTableIdHasVal; } }
    }
}
