/*
 * Declared in GCGame.Table rather than Shark, this class carries one item as a required long Guid
 * and an int Id. Each setter raises a HasVal flag that the Specified property returns, so a
 * default-built unit reports both fields as unset.
 */
namespace GCGame.Table
{
    /// <summary>One old-god (GuShen) item: its guid and Tab_OldGodItemBase id.</summary>
    [global::ProtoBuf.ProtoContract()]
    public class SMDOldGodItemUnit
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

        private bool IdHasVal = false;
        public int _Id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified { get { return IdHasVal; } }
    }
}
