/*
 * Carries one integer, Open, under message number 546. The flag behind OpenSpecified is set only
 * through the property, so assigning _Open directly leaves the field reported as absent.
 */
using ProtoBuf;

namespace Shark
{
    [Message(546)]
    [ProtoContract]
    public class CG_RequestTemporaryIncantation_Ask
    {
        private bool OpenHasVal;
        public int _Open;
        [ProtoMember(1, IsRequired = true)]
        public int Open
        {
            get => this._Open;
            set
            {
                this._Open = value;
                this.OpenHasVal = true;
            }
        }

        public bool OpenSpecified
        {
            get
            {
                var _ = this.Open;
                return this.OpenHasVal;
            }
        }
    }
}
