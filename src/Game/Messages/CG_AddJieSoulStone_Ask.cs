/*
 * Request message 2503 carries two fields, Id as protobuf member 1 and IsAll as member 2; each
 * property setter records in a private flag that a value was assigned, and the matching Specified
 * property reports that flag.
 */
namespace Shark
{
    /// <summary>Uses the ShenWen soul stone of this id, once or all that the bag holds.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2503)]
    public class CG_AddJieSoulStone_Ask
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

        private bool IsAllHasVal = false;
        public bool _IsAll;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsAll
        {
            get { return _IsAll; }
            // Assigning false still raises IsAllHasVal, so IsAllSpecified is true after an
            // explicit false.
            set { _IsAll = value; IsAllHasVal = true; }
        }
        public bool IsAllSpecified { get { return IsAllHasVal; } }
    }
}
