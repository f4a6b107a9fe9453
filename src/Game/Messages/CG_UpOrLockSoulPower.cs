/*
 * Carries two required ints for protobuf-net: the operation type as tag 1 and the table id as tag
 * 2.
 */
namespace Shark
{
    /// <summary>Asks to level up (Type 1) or step up (Type 2) a soul-power point.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2611)]
    public class CG_UpOrLockSoulPower
    {
        private bool TypeHasVal = false;
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            // Any int is accepted here, not only 1 or 2, because the setter just stores the value
            // and marks it given.
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified { get { return TypeHasVal; } }

        private bool TableIdHasVal = false;
        public int _TableId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int TableId
        {
            get { return _TableId; }
            set { _TableId = value; TableIdHasVal = true; }
        }
        public bool TableIdSpecified { get { return TableIdHasVal; } }
    }
}
