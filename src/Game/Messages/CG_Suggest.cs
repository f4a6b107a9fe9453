/*
 * Carries seven required protobuf-net string members: the platform id and name, the channel id and
 * name, the device id and name, and the feedback text. Each string sits in a public _ field next
 * to a private flag that the property setter sets, and the matching ...Specified property reports
 * that flag. The flags start false and no member resets them, so a member counts as given once
 * assigned, even to null or an empty string.
 */
namespace Shark
{
    /// <summary>The player's feedback from the account settings, with the platform and device it comes from.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2302)]
    public class CG_Suggest
    {
        /// <summary>
        /// Set only by the PlatformId setter, so writing _PlatformId directly keeps it false.
        /// </summary>
        private bool PlatformIdHasVal = false;
        public string _PlatformId;
        /// <summary>
        /// Tag numbers 1 to 7 follow the declaration order and fix each string's place on the wire,
        /// so renumbering breaks the peer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string PlatformId
        {
            get { return _PlatformId; }
            set { _PlatformId = value; PlatformIdHasVal = true; }
        }
        public bool PlatformIdSpecified { get { return PlatformIdHasVal; } }

        private bool PlatformNameHasVal = false;
        public string _PlatformName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string PlatformName
        {
            get { return _PlatformName; }
            set { _PlatformName = value; PlatformNameHasVal = true; }
        }
        public bool PlatformNameSpecified { get { return PlatformNameHasVal; } }

        private bool ChannelIdHasVal = false;
        public string _ChannelId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string ChannelId
        {
            get { return _ChannelId; }
            set { _ChannelId = value; ChannelIdHasVal = true; }
        }
        public bool ChannelIdSpecified { get { return ChannelIdHasVal; } }

        private bool ChannelNameHasVal = false;
        public string _ChannelName;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public string ChannelName
        {
            get { return _ChannelName; }
            set { _ChannelName = value; ChannelNameHasVal = true; }
        }
        public bool ChannelNameSpecified { get { return ChannelNameHasVal; } }

        private bool DeviceIdHasVal = false;
        public string _DeviceId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public string DeviceId
        {
            get { return _DeviceId; }
            set { _DeviceId = value; DeviceIdHasVal = true; }
        }
        public bool DeviceIdSpecified { get { return DeviceIdHasVal; } }

        private bool DeviceNameHasVal = false;
        public string _DeviceName;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public string DeviceName
        {
            get { return _DeviceName; }
            set { _DeviceName = value; DeviceNameHasVal = true; }
        }
        public bool DeviceNameSpecified { get { return DeviceNameHasVal; } }

        /// <summary>
        /// Suggestion is tag 7, the last member, and this class puts no limit on the text's length.
        /// </summary>
        private bool SuggestionHasVal = false;
        public string _Suggestion;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public string Suggestion
        {
            get { return _Suggestion; }
            set { _Suggestion = value; SuggestionHasVal = true; }
        }
        /// <summary>
        /// True once Suggestion has been assigned through the property, whatever the value.
        /// </summary>
        public bool SuggestionSpecified { get { return SuggestionHasVal; } }
    }
}
