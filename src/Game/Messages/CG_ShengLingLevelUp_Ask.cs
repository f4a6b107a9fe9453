/*
 * Request message 2505 sends Type as protobuf member 1 and the ShengLing Id as member 2, and each
 * property records through its own flag that it was assigned.
 */
namespace Shark
{
    /// <summary>Strengthens (Type 1) or steps up (Type 2) the ShengLing of this id.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2505)]
    public class CG_ShengLingLevelUp_Ask
    {
        private bool TypeHasVal = false;
        /// <summary>
        /// Type is stored as given; values other than 1 and 2 pass through unchanged.
        /// </summary>
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified { get { return TypeHasVal; } }

        private bool IdHasVal = false;
        public int _Id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { return IdHasVal; } }
    }
}
