/*
 * Reports which mount index is ridden now. Index counts as present only after it is set through
 * its property, which IndexSpecified shows.
 */
namespace Shark
{
    /// <summary>The mount ridden now.</summary>
    [global::ProtoBuf.ProtoContract()]
    [Message(2523)]
    public class GC_PetSetSelMountIdx_Ret
    {
        private bool IndexHasVal = false;
        public int _Index;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified { get { return IndexHasVal; } }
    }
}
