/*
 * Wraps a single integer, Open, for protobuf-net. OpenSpecified turns true once the setter runs,
 * even for 0, and stays false if only the public _Open field is written.
 */
using ProtoBuf;

namespace Shark
{
    [Message(552)]
    [ProtoContract]
    public class CG_OpenTemporaryIncantationrecord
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
