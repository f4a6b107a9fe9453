/*
 * Pairs a mount Id with its StarLevel, both required ints. Each setter raises a HasVal flag
 * returned by the Specified property, so an unassigned star level reads 0 with StarLevelSpecified
 * false.
 */
namespace Shark
{
    /// <summary>The star level of one mount.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDPetStarData
    {
        private bool IdHasVal = false;
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { return IdHasVal; } }

        private bool StarLevelHasVal = false;
        public int _StarLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int StarLevel
        {
            get { return _StarLevel; }
            set { _StarLevel = value; StarLevelHasVal = true; }
        }
        public bool StarLevelSpecified { get { return StarLevelHasVal; } }
    }
}
