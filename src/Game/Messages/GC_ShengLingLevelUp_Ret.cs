/*
 * Reports a ShengLing level change. Type tells a strengthen (1) from a step-up (2), and Unit
 * carries the unit after the change.
 */
namespace Shark
{
    /// <summary>A ShengLing strengthened (Type 1) or stepped up (Type 2).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2530)]
    public class GC_ShengLingLevelUp_Ret
    {
        private bool TypeHasVal = false;
        public int _Type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified { get { return TypeHasVal; } }

        /// <summary>
        /// Unit has no presence flag; a null Unit is simply left out of the message.
        /// </summary>
        private SMDShengLingUnit _Unit;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public SMDShengLingUnit Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }
    }
}
