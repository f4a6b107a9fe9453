/*
 * Carries one money type (required int, tag 1) and its current amount (required long, tag 2), each
 * marked present by its setter.
 */
namespace Shark
{
    /// <summary>The player's money of one type, as it is now.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2620)]
    public class GC_UpdateMoney
    {
        private bool MoneyTypeHasVal = false;
        public int _MoneyType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MoneyType
        {
            get { return _MoneyType; }
            set { _MoneyType = value; MoneyTypeHasVal = true; }
        }
        public bool MoneyTypeSpecified { get { return MoneyTypeHasVal; } }

        private bool ValueHasVal = false;
        /// <summary>
        /// The amount is a long, so it is not capped at an int's 2,147,483,647; Value = 0 still
        /// makes ValueSpecified true.
        /// </summary>
        public long _Value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Value
        {
            get { return _Value; }
            set { _Value = value; ValueHasVal = true; }
        }
        public bool ValueSpecified { get { return ValueHasVal; } }
    }
}
