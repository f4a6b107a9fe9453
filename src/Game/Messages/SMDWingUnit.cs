/*
 * Describes one owned wing as three required members: an int table id (tag 1), an int star level
 * (tag 2) and a long expiry time (tag 3). Each setter records that its member was assigned, which
 * is read back through the matching Specified property.
 */
namespace Shark
{
    /// <summary>One appearance wing the player owns: its Tab_WingTransmog id, star level and expiry time (0: never).</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDWingUnit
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

        private bool StarLevelHasVal = false;
        public int _StarLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int StarLevel
        {
            get { return _StarLevel; }
            set { _StarLevel = value; StarLevelHasVal = true; }
        }
        public bool StarLevelSpecified { get { return StarLevelHasVal; } }

        private bool ExpireTimeHasVal = false;
        /// <summary>
        /// A long expiry value. Test for the 0 case before comparing it against a current time,
        /// since 0 would otherwise compare as long past.
        /// </summary>
        public long _ExpireTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long ExpireTime
        {
            get { return _ExpireTime; }
            set { _ExpireTime = value; ExpireTimeHasVal = true; }
        }
        public bool ExpireTimeSpecified { get { return ExpireTimeHasVal; } }
    }
}
