/*
 * Carries one optional bool, IsReLive. Because false is also the default, only IsReLiveSpecified
 * shows whether false was assigned or the field was never set.
 */
using ProtoBuf;

namespace Shark
{
    [Message(566)]
    [ProtoContract]
    public class GC_ReLiveByChangeScene
    {
        private bool IsReLiveHasVal;
        public bool _IsReLive;
        [ProtoMember(1, IsRequired = false)]
        public bool IsReLive
        {
            get => this._IsReLive;
            set
            {
                this._IsReLive = value;
                this.IsReLiveHasVal = true;
            }
        }

        public bool IsReLiveSpecified
        {
            get
            {
                var _ = this.IsReLive;
                return this.IsReLiveHasVal;
            }
        }
    }
}
