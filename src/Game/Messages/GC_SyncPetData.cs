/*
 * Wraps one SMDPetData as optional protobuf field 1; with no presence flag, a null PetData is the
 * only sign that nothing was sent.
 */
namespace Shark
{
    /// <summary>The mount data sent whole.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2520)]
    public class GC_SyncPetData
    {
        private SMDPetData _PetData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDPetData PetData
        {
            get { return _PetData; }
            set { _PetData = value; }
        }
    }
}
