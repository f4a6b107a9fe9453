/*
 * Returns the ShengLing unit just activated. Unit has no presence flag, so when it is null nothing
 * is sent for tag 1.
 */
namespace Shark
{
    /// <summary>A ShengLing activated.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2529)]
    public class GC_ShengLingUnLock_Ret
    {
        private SMDShengLingUnit _Unit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDShengLingUnit Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }
    }
}
