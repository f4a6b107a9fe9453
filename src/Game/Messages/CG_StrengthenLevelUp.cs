/*
 * Carries three required protobuf-net members: the operation type and the two 64-bit guids of the
 * pet and the equipment. Each value sits in a public _ field next to a private flag that only the
 * property setter turns on.
 */
namespace Shark
{
    /// <summary>Strengthens (Type 1) or raises the star (Type 2) of the equipment EquipGuid worn by the war pet WarPetGuid.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2702)]
    public class CG_StrengthenLevelUp
    {
        /// <summary>
        /// Stays false until Type is set through the property, so assigning _Type directly leaves
        /// TypeSpecified false.
        /// </summary>
        private bool TypeHasVal = false;
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified { get { return TypeHasVal; } }

        private bool WarPetGuidHasVal = false;
        public long _WarPetGuid;
        /// <summary>
        /// Tags 1, 2 and 3 are the wire numbers, and the peer must use the same ones.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long WarPetGuid
        {
            get { return _WarPetGuid; }
            set { _WarPetGuid = value; WarPetGuidHasVal = true; }
        }
        public bool WarPetGuidSpecified { get { return WarPetGuidHasVal; } }

        private bool EquipGuidHasVal = false;
        public long _EquipGuid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long EquipGuid
        {
            get { return _EquipGuid; }
            set { _EquipGuid = value; EquipGuidHasVal = true; }
        }
        public bool EquipGuidSpecified { get { return EquipGuidHasVal; } }
    }
}
