/*
 * Pairs a required int Index (tag 1) with an optional SMDShenYuFlagData (tag 2), the same element
 * type as GC_SyncShenYuData.FlagData.
 */
namespace Shark
{
    /// <summary>One ShenYu flag changed.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2941)]
    public class GC_UpdateShenYuFlag
    {
        private bool IndexHasVal = false;
        public int _Index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified { get { return IndexHasVal; } }

        private bool FlagHasVal = false;
        public SMDShenYuFlagData _Flag;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public SMDShenYuFlagData Flag
        {
            get { return _Flag; }
            set { _Flag = value; FlagHasVal = true; }
        }
        /// <summary>
        /// FlagSpecified is false when Flag is null, even after an assignment, while IndexSpecified
        /// only needs the setter to have run.
        /// </summary>
        public bool FlagSpecified { get { return _Flag != null && FlagHasVal; } }
    }
}
