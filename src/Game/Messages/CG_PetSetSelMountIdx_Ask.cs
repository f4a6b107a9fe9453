/*
 * Request message 2501 sends Index as protobuf member 1, and IndexHasVal records that the setter
 * ran.
 */
namespace Shark
{
    /// <summary>Rides the mount of this id.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2501)]
    public class CG_PetSetSelMountIdx_Ask
    {
        private bool IndexHasVal = false;
        public int _Index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }
        /// <summary>
        /// False on a new message until Index is set.
        /// </summary>
        public bool IndexSpecified { get { return IndexHasVal; } }
    }
}
