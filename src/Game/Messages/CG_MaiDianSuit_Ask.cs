/*
 * Request message 2901 carries four int fields, MaiDian, Action, SuitId and Param, numbered 1 to 4
 * as protobuf members. Each property setter raises its own HasVal flag and each Specified property
 * reads that flag back, so a caller can see which of the four were assigned.
 */
namespace Shark
{
    /// <summary>A MaiDian suit action: Action 3 deploys suit SuitId at slot Param, 4 rests it.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2901)]
    public class CG_MaiDianSuit_Ask
    {
        private bool MaiDianHasVal = false;
        public int _MaiDian;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MaiDian
        {
            get { return _MaiDian; }
            set { _MaiDian = value; MaiDianHasVal = true; }
        }
        public bool MaiDianSpecified { get { return MaiDianHasVal; } }

        /// <summary>
        /// The member numbers here fix the wire layout, so they must stay matched with the server's
        /// definition of message 2901.
        /// </summary>
        private bool ActionHasVal = false;
        public int _Action;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Action
        {
            get { return _Action; }
            set { _Action = value; ActionHasVal = true; }
        }
        public bool ActionSpecified { get { return ActionHasVal; } }

        private bool SuitIdHasVal = false;
        public int _SuitId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int SuitId
        {
            get { return _SuitId; }
            set { _SuitId = value; SuitIdHasVal = true; }
        }
        public bool SuitIdSpecified { get { return SuitIdHasVal; } }

        private bool ParamHasVal = false;
        /// <summary>
        /// On a new message Param holds 0 and ParamSpecified is false until the property is
        /// assigned.
        /// </summary>
        public int _Param;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int Param
        {
            get { return _Param; }
            set { _Param = value; ParamHasVal = true; }
        }
        public bool ParamSpecified { get { return ParamHasVal; } }
    }
}
