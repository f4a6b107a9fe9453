/*
 * Request message 2500 pairs the bool IsAutoAddExp (member 1) with the int UseMoneyType (member
 * 2); every setter marks its field as assigned through a private flag.
 */
namespace Shark
{
    /// <summary>Feeds the mount: with the experience item, or automatically with money (UseMoneyType 0 items, 1 diamond, 2 bound diamond).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2500)]
    public class CG_PetAddExp_Ask
    {
        private bool IsAutoAddExpHasVal = false;
        public bool _IsAutoAddExp;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool IsAutoAddExp
        {
            get { return _IsAutoAddExp; }
            // Setting false still raises the flag, so IsAutoAddExpSpecified stays true after an
            // explicit false.
            set { _IsAutoAddExp = value; IsAutoAddExpHasVal = true; }
        }
        public bool IsAutoAddExpSpecified { get { return IsAutoAddExpHasVal; } }

        private bool UseMoneyTypeHasVal = false;
        public int _UseMoneyType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int UseMoneyType
        {
            get { return _UseMoneyType; }
            // Any int is stored as given; no range check is made here.
            set { _UseMoneyType = value; UseMoneyTypeHasVal = true; }
        }
        public bool UseMoneyTypeSpecified { get { return UseMoneyTypeHasVal; } }
    }
}
