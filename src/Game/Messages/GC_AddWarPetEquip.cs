/*
 * Carries one optional nested equipment object as protobuf-net tag 1.
 */
namespace Shark
{
    /// <summary>A war-pet equipment put into the equipment bag.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2719)]
    public class GC_AddWarPetEquip
    {
        private bool EquipHasVal = false;
        public SMDWarPetEquipData _Equip;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDWarPetEquipData Equip
        {
            get { return _Equip; }
            set { _Equip = value; EquipHasVal = true; }
        }
        /// <summary>
        /// Needs both the flag and a non-null value, so setting Equip to null leaves EquipSpecified
        /// false.
        /// </summary>
        public bool EquipSpecified { get { return _Equip != null && EquipHasVal; } }
    }
}
