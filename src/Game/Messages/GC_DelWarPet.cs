/*
 * Carries one required 64-bit pet guid as protobuf-net tag 1.
 */
namespace Shark
{
    /// <summary>A war pet removed.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2712)]
    public class GC_DelWarPet
    {
        private bool GuidHasVal = false;
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            // Sets the flag too, so GuidSpecified is true after any assignment.
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified { get { return GuidHasVal; } }
    }
}
