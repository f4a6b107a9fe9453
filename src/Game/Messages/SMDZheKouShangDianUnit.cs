/*
 * Pairs an offer id (tag 1) with a purchase count (tag 2). Both are required ints whose setters
 * mark them as given.
 */
namespace Shark
{
    /// <summary>What the player bought of one discount-shop offer.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDZheKouShangDianUnit
    {
        private bool IdHasVal = false;
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { return IdHasVal; } }

        private bool BuyCountHasVal = false;
        /// <summary>
        /// A plain int with no upper bound enforced here; an explicit count of 0 differs from an
        /// unset count only in BuyCountSpecified.
        /// </summary>
        public int _BuyCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int BuyCount
        {
            get { return _BuyCount; }
            set { _BuyCount = value; BuyCountHasVal = true; }
        }
        public bool BuyCountSpecified { get { return BuyCountHasVal; } }
    }
}
