/*
 * Pairs a required war-pet guid (tag 1) with an optional SMDWarPetData (tag 2).
 */
namespace Shark
{
    /// <summary>A war pet got or changed.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2711)]
    public class GC_UpdateWarPetData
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

        private bool DataHasVal = false;
        public SMDWarPetData _Data;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public SMDWarPetData Data
        {
            get { return _Data; }
            set { _Data = value; DataHasVal = true; }
        }
        /// <summary>
        /// DataSpecified is false when Data is null, so a message can carry a guid with no data;
        /// GuidSpecified only tracks whether the setter ran.
        /// </summary>
        public bool DataSpecified { get { return _Data != null && DataHasVal; } }
    }
}
