/*
 * Describes one leaderboard row as nine required fields: a long Guid, a long value, four generic
 * int parameters, one string parameter, the VIP level and a RankId. The LongParam and IntParam
 * fields have no fixed meaning in this class, so their use depends on the ranking that fills them.
 * Every setter raises a private HasVal flag that its Specified property returns.
 */
namespace Shark
{
    /// <summary>One row of a leaderboard: the ranked player or guild and its values.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDRankUnit
    {
        private bool GuidHasVal = false;
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified { get { return GuidHasVal; } }

        /// <summary>
        /// LongParam1 is the only 64-bit value slot, so a value beyond int range has to go here
        /// rather than into an IntParam field.
        /// </summary>
        private bool LongParam1HasVal = false;
        public long _LongParam1;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long LongParam1
        {
            get { return _LongParam1; }
            set { _LongParam1 = value; LongParam1HasVal = true; }
        }
        public bool LongParam1Specified { get { return LongParam1HasVal; } }

        private bool IntParam1HasVal = false;
        public int _IntParam1;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int IntParam1
        {
            get { return _IntParam1; }
            set { _IntParam1 = value; IntParam1HasVal = true; }
        }
        public bool IntParam1Specified { get { return IntParam1HasVal; } }

        private bool IntParam2HasVal = false;
        public int _IntParam2;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int IntParam2
        {
            get { return _IntParam2; }
            set { _IntParam2 = value; IntParam2HasVal = true; }
        }
        public bool IntParam2Specified { get { return IntParam2HasVal; } }

        private bool IntParam3HasVal = false;
        public int _IntParam3;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int IntParam3
        {
            get { return _IntParam3; }
            set { _IntParam3 = value; IntParam3HasVal = true; }
        }
        public bool IntParam3Specified { get { return IntParam3HasVal; } }

        /// <summary>
        /// StrParam1 is a reference type, yet StrParam1Specified checks only the flag, so assigning
        /// null through the property still counts as specified.
        /// </summary>
        private bool StrParam1HasVal = false;
        public string _StrParam1;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public string StrParam1
        {
            get { return _StrParam1; }
            set { _StrParam1 = value; StrParam1HasVal = true; }
        }
        public bool StrParam1Specified { get { return StrParam1HasVal; } }

        /// <summary>
        /// IntParam4 sits at tag 7, after StrParam1 at tag 6, so the int parameters are not
        /// numbered consecutively on the wire; keep each tag number when reordering members.
        /// </summary>
        private bool IntParam4HasVal = false;
        public int _IntParam4;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int IntParam4
        {
            get { return _IntParam4; }
            set { _IntParam4 = value; IntParam4HasVal = true; }
        }
        public bool IntParam4Specified { get { return IntParam4HasVal; } }

        private bool VipLvlHasVal = false;
        public int _VipLvl;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int VipLvl
        {
            get { return _VipLvl; }
            set { _VipLvl = value; VipLvlHasVal = true; }
        }
        public bool VipLvlSpecified { get { return VipLvlHasVal; } }

        /// <summary>
        /// RankId takes tag 9. Fields are matched by tag number, not by name, so changing a tag
        /// breaks decoding on the other side.
        /// </summary>
        private bool RankIdHasVal = false;
        public int _RankId;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int RankId
        {
            get { return _RankId; }
            set { _RankId = value; RankIdHasVal = true; }
        }
        public bool RankIdSpecified { get { return RankIdHasVal; } }
    }
}
