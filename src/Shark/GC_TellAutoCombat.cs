/*
 * Carries one bool, IsAuto. Because false is also the default, IsAutoSpecified is what shows
 * whether false was actually assigned through the setter.
 */
using ProtoBuf;

namespace Shark
{
    [Message(554)]
    [ProtoContract]
    public class GC_TellAutoCombat
    {
        private bool IsAutoHasVal;
        public bool _IsAuto;
        [ProtoMember(1, IsRequired = true)]
        public bool IsAuto
        {
            get => this._IsAuto;
            set
            {
                this._IsAuto = value;
                this.IsAutoHasVal = true;
            }
        }

        public bool IsAutoSpecified
        {
            get
            {
                var _ = this.IsAuto;
                return this.IsAutoHasVal;
            }
        }
    }
}
