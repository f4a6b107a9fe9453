/*
 * Records one point of a suit as two required ints, Id and Level. Each setter raises a HasVal flag
 * that the Specified property returns, so an unassigned Level reads 0 with LevelSpecified false.
 */
namespace Shark
{
    /// <summary>One MaiDian point of a suit and its level (0 locked).</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDMaiDianPart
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

        private bool LevelHasVal = false;
        public int _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified { get { return LevelHasVal; } }
    }
}
