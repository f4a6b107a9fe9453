/*
 * Request message 2730 sends a list of item guids as member 1 and the target id as member 2; only
 * the target carries an assigned-value flag.
 */
using Google.Protobuf.Collections;

namespace Shark
{
    /// <summary>Compounds the JieYuan TargetId (Tab_ItemCompoundBase id) from the JieYuan items GuidList.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2730)]
    public class CG_JieYuanCompound_Ask
    {
        /// <summary>
        /// The list is created once and exposed without a setter, so callers fill it with Add; if
        /// nothing is added it stays empty.
        /// </summary>
        private readonly RepeatedField<long> _GuidList = new RepeatedField<long>();
        [global::ProtoBuf.ProtoMember(1)]
        public RepeatedField<long> GuidList
        {
            get { return _GuidList; }
        }

        private bool TargetIdHasVal = false;
        public int _TargetId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int TargetId
        {
            get { return _TargetId; }
            set { _TargetId = value; TargetIdHasVal = true; }
        }
        public bool TargetIdSpecified { get { return TargetIdHasVal; } }
    }
}
