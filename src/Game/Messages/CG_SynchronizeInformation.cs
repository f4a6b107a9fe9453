/*
 * Carries three required protobuf-net strings: the client version, the model text and the device
 * text. Each sits in a public _ field whose flag only the property setter turns on, and
 * ...Specified reads that flag back.
 */
namespace Shark
{
    /// <summary>Reports the client version and the device to the server once per session.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2101)]
    public class CG_SynchronizeInformation
    {
        /// <summary>
        /// Starts false on every new instance, so a fresh message reports nothing given until its
        /// properties are assigned.
        /// </summary>
        private bool ClientVersionHasVal = false;
        public string _ClientVersion;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string ClientVersion
        {
            get { return _ClientVersion; }
            set { _ClientVersion = value; ClientVersionHasVal = true; }
        }
        public bool ClientVersionSpecified { get { return ClientVersionHasVal; } }

        private bool ModelInformationHasVal = false;
        public string _ModelInformation;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string ModelInformation
        {
            get { return _ModelInformation; }
            set { _ModelInformation = value; ModelInformationHasVal = true; }
        }
        public bool ModelInformationSpecified { get { return ModelInformationHasVal; } }

        private bool DeviceInformationHasVal = false;
        public string _DeviceInformation;
        /// <summary>
        /// This is tag 3; the three tags run 1 to 3 in field order and must match the peer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string DeviceInformation
        {
            get { return _DeviceInformation; }
            set { _DeviceInformation = value; DeviceInformationHasVal = true; }
        }
        public bool DeviceInformationSpecified { get { return DeviceInformationHasVal; } }
    }
}
