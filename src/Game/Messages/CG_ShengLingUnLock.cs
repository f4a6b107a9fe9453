/*
 * Request message 2504 carries the ShengLing Id as protobuf member 1, and IdSpecified is true once
 * the Id setter has run.
 */
namespace Shark
{
    /// <summary>Activates the ShengLing of this id.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2504)]
    public class CG_ShengLingUnLock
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
    }
}
