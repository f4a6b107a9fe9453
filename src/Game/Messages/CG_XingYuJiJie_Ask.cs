/*
 * Holds one required int star id as protobuf-net tag 1, and only the StarID setter marks it given.
 */
namespace Shark
{
    /// <summary>Calls the guild to gather on a XingYu star.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2903)]
    public class CG_XingYuJiJie_Ask
    {
        /// <summary>
        /// False on a new instance, so StarIDSpecified is false until StarID is assigned.
        /// </summary>
        private bool StarIDHasVal = false;
        public int _StarID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int StarID
        {
            get { return _StarID; }
            set { _StarID = value; StarIDHasVal = true; }
        }
        public bool StarIDSpecified { get { return StarIDHasVal; } }
    }
}
