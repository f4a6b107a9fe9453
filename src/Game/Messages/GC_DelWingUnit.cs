/*
 * Carries one required int wing id as protobuf-net tag 1.
 */
namespace Shark
{
    /// <summary>An appearance wing lost (expired).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2406)]
    public class GC_DelWingUnit
    {
        private bool IdHasVal = false;
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        /// <summary>
        /// False on a new instance until Id is set through its property.
        /// </summary>
        public bool IdSpecified { get { return IdHasVal; } }
    }
}
