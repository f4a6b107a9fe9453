/*
 * Carries wing progress as six required ints (tags 1 to 6) and a repeated list of SMDWingUnit (tag
 * 7). Each int follows the pattern where the setter raises the flag, and its Specified property
 * reads that flag. The property names here start lowercase, so the presence checks are
 * syncCodeSpecified, expSpecified and so on. GC_UpdateWingUnit carries a single SMDWingUnit of the
 * same type.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>The wing's levels, experience and shown wing (with the owned wings when syncCode is SyncCode.InitPlayerData).</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2404)]
    public class GC_SyncWingData
    {
        private bool syncCodeHasVal = false;
        public int _syncCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int syncCode
        {
            get { return _syncCode; }
            set { _syncCode = value; syncCodeHasVal = true; }
        }
        public bool syncCodeSpecified { get { return syncCodeHasVal; } }

        /// <summary>
        /// wingBigLevel and wingSmallLevel are sent as two separate required ints, tags 2 and 3,
        /// and nothing here combines them.
        /// </summary>
        private bool wingBigLevelHasVal = false;
        public int _wingBigLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int wingBigLevel
        {
            get { return _wingBigLevel; }
            set { _wingBigLevel = value; wingBigLevelHasVal = true; }
        }
        public bool wingBigLevelSpecified { get { return wingBigLevelHasVal; } }

        private bool wingSmallLevelHasVal = false;
        public int _wingSmallLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int wingSmallLevel
        {
            get { return _wingSmallLevel; }
            set { _wingSmallLevel = value; wingSmallLevelHasVal = true; }
        }
        public bool wingSmallLevelSpecified { get { return wingSmallLevelHasVal; } }

        /// <summary>
        /// exp and addExp are independent ints; the class keeps no sum or relation between them.
        /// </summary>
        private bool expHasVal = false;
        public int _exp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; expHasVal = true; }
        }
        public bool expSpecified { get { return expHasVal; } }

        private bool addExpHasVal = false;
        public int _addExp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int addExp
        {
            get { return _addExp; }
            set { _addExp = value; addExpHasVal = true; }
        }
        public bool addExpSpecified { get { return addExpHasVal; } }

        /// <summary>
        /// wingId is required, but whether it matches an entry in WingList is not checked here.
        /// </summary>
        private bool wingIdHasVal = false;
        public int _wingId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int wingId
        {
            get { return _wingId; }
            set { _wingId = value; wingIdHasVal = true; }
        }
        public bool wingIdSpecified { get { return wingIdHasVal; } }

        /// <summary>
        /// Never null and empty when no SMDWingUnit is sent; an empty list and an omitted field
        /// decode the same.
        /// </summary>
        private readonly List<SMDWingUnit> _WingList = new List<SMDWingUnit>();
        [global::ProtoBuf.ProtoMember(7, TypeName = "Shark.SMDWingUnit")]
        public List<SMDWingUnit> WingList
        {
            get { return _WingList; }
        }
    }
}
