/*
 * Carries one optional nested soul stone unit as protobuf-net tag 1; it has no given flag and
 * starts null.
 */
namespace Shark
{
    /// <summary>A soul stone slot's new level.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2532)]
    public class GC_AddPetSoulStone_Ret
    {
        private SMDPetSoulStoneUnit _Unit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDPetSoulStoneUnit Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }
    }
}
