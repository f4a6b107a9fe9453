/*
 * Pairs an optional SMDWarPetBaseData (tag 1) with a required long guid (tag 2); each has its own
 * HasVal flag, raised by its setter.
 */
namespace Shark
{
    /// <summary>All the war-pet data at login, with the guid of the pet the main player shows.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2710)]
    public class GC_SyncWarPetData
    {
        private bool DataHasVal = false;
        public SMDWarPetBaseData _Data;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDWarPetBaseData Data
        {
            get { return _Data; }
            set { _Data = value; DataHasVal = true; }
        }
        public bool DataSpecified { get { return _Data != null && DataHasVal; } }

        /// <summary>
        /// ShowWarPetGuidSpecified checks only the flag, so a guid of 0 assigned through the setter
        /// still counts as present.
        /// </summary>
        private bool ShowWarPetGuidHasVal = false;
        public long _ShowWarPetGuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long ShowWarPetGuid
        {
            get { return _ShowWarPetGuid; }
            set { _ShowWarPetGuid = value; ShowWarPetGuidHasVal = true; }
        }
        public bool ShowWarPetGuidSpecified { get { return ShowWarPetGuidHasVal; } }
    }
}
