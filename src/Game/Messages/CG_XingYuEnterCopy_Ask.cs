/*
 * Carries one required int star id as protobuf-net tag 1, flagged as given by its property setter.
 */
namespace Shark
{
    /// <summary>Enters the fight of a XingYu star.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2904)]
    public class CG_XingYuEnterCopy_Ask
    {
        private bool StarIDHasVal = false;
        public int _StarID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int StarID
        {
            get { return _StarID; }
            set { _StarID = value; StarIDHasVal = true; }
        }
        /// <summary>
        /// Reads true after any set of StarID, including 0.
        /// </summary>
        public bool StarIDSpecified { get { return StarIDHasVal; } }
    }
}
