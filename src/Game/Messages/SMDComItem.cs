/*
 * Describes one stack of a common item. Its guid, item id and count are required, while four
 * optional fields hold the bind flag, a deal cooldown, a use count and an active time. Every
 * member pairs a public backing field, a private HasVal flag and a Specified property. The flag is
 * raised only by the property setter, which decoding also goes through because ProtoMember sits on
 * the property, so a field absent from the stream stays unspecified.
 */
namespace Shark
{
    /// <summary>A common (non-equipment) item stack of the bag.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDComItem
    {
        private bool ItemGuidHasVal = false;
        public long _ItemGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }
        public bool ItemGuidSpecified { get { return ItemGuidHasVal; } }

        private bool ItemIdHasVal = false;
        public int _ItemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }
        public bool ItemIdSpecified { get { return ItemIdHasVal; } }

        private bool ItemCountHasVal = false;
        public int _ItemCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int ItemCount
        {
            get { return _ItemCount; }
            set { _ItemCount = value; ItemCountHasVal = true; }
        }
        public bool ItemCountSpecified { get { return ItemCountHasVal; } }

        /// <summary>
        /// From here on the members are optional (IsRequired = false). An unset BindFlag reads as
        /// false and an unset int as 0, so check the Specified property before trusting the value.
        /// </summary>
        private bool BindFlagHasVal = false;
        public bool _BindFlag;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public bool BindFlag
        {
            get { return _BindFlag; }
            set { _BindFlag = value; BindFlagHasVal = true; }
        }
        public bool BindFlagSpecified { get { return BindFlagHasVal; } }

        private bool ItemDealCDHasVal = false;
        public int _ItemDealCD;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int ItemDealCD
        {
            get { return _ItemDealCD; }
            set { _ItemDealCD = value; ItemDealCDHasVal = true; }
        }
        public bool ItemDealCDSpecified { get { return ItemDealCDHasVal; } }

        /// <summary>
        /// ItemUseCount and ItemDealCD both read 0 when never set, and 0 can also be a sent value;
        /// only their Specified properties separate the two cases.
        /// </summary>
        private bool ItemUseCountHasVal = false;
        public int _ItemUseCount;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public int ItemUseCount
        {
            get { return _ItemUseCount; }
            set { _ItemUseCount = value; ItemUseCountHasVal = true; }
        }
        public bool ItemUseCountSpecified { get { return ItemUseCountHasVal; } }

        /// <summary>
        /// ActiveTime is the only 64-bit optional field here; this class gives it no unit or range.
        /// </summary>
        private bool ActiveTimeHasVal = false;
        public long _ActiveTime;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public long ActiveTime
        {
            get { return _ActiveTime; }
            set { _ActiveTime = value; ActiveTimeHasVal = true; }
        }
        public bool ActiveTimeSpecified { get { return ActiveTimeHasVal; } }
    }
}
