/*
 * Returns the outcome of a wing practise, tagged Message(2401), as six required ints. They are the
 * echoed type, a result code, the wing's big and small levels, its experience and the experience
 * added. Each setter flips a private HasVal flag that the Specified property exposes, so a field
 * never assigned can be told apart from one set to 0.
 */
namespace Shark
{
    /// <summary>The answer to CG_WingPractise_Ask: result 0 on success, and the wing's new levels and experience.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2401)]
    public class GC_WingPractise_Ret
    {
        private bool typeHasVal = false;
        public int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int type
        {
            get { return _type; }
            set { _type = value; typeHasVal = true; }
        }
        public bool typeSpecified { get { return typeHasVal; } }

        private bool resultHasVal = false;
        public int _result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int result
        {
            get { return _result; }
            set { _result = value; resultHasVal = true; }
        }
        public bool resultSpecified { get { return resultHasVal; } }

        /// <summary>
        /// wingBigLevel and wingSmallLevel travel as separate fields 3 and 4, and nothing here
        /// combines them, so a reader needs both to know the wing's level.
        /// </summary>
        private bool wingBigLevelHasVal = false;
        public int _wingBigLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int wingBigLevel
        {
            get { return _wingBigLevel; }
            set { _wingBigLevel = value; wingBigLevelHasVal = true; }
        }
        public bool wingBigLevelSpecified { get { return wingBigLevelHasVal; } }

        private bool wingSmallLevelHasVal = false;
        public int _wingSmallLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int wingSmallLevel
        {
            get { return _wingSmallLevel; }
            set { _wingSmallLevel = value; wingSmallLevelHasVal = true; }
        }
        public bool wingSmallLevelSpecified { get { return wingSmallLevelHasVal; } }

        /// <summary>
        /// exp and addExp are independent fields 5 and 6; this class does not derive either from
        /// the other, so the sender must fill both.
        /// </summary>
        private bool expHasVal = false;
        public int _exp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; expHasVal = true; }
        }
        public bool expSpecified { get { return expHasVal; } }

        private bool addExpHasVal = false;
        public int _addExp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int addExp
        {
            get { return _addExp; }
            set { _addExp = value; addExpHasVal = true; }
        }
        public bool addExpSpecified { get { return addExpHasVal; } }
    }
}
