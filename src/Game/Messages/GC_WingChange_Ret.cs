/*
 * Answers a wing change, tagged Message(2403), with three required ints: the type echoed back, a
 * result code and the wing id. Each setter also raises its private HasVal flag, which the matching
 * Specified property reports.
 */
namespace Shark
{
    /// <summary>The answer to CG_WingChange_Ask: result 0 on success, the type asked and the wing.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2403)]
    public class GC_WingChange_Ret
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
        /// <summary>
        /// Writing _result directly skips the flag, so resultSpecified stays false until the result
        /// property setter runs.
        /// </summary>
        public int _result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int result
        {
            get { return _result; }
            set { _result = value; resultHasVal = true; }
        }
        public bool resultSpecified { get { return resultHasVal; } }

        private bool wingIdHasVal = false;
        public int _wingId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int wingId
        {
            get { return _wingId; }
            set { _wingId = value; wingIdHasVal = true; }
        }
        public bool wingIdSpecified { get { return wingIdHasVal; } }
    }
}
