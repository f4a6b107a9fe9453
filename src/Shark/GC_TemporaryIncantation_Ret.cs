/*
 * Holds a single integer Result as required field 1. ResultSpecified is true only after the setter
 * has run, so writing _Result directly leaves it reported as unset.
 */
using ProtoBuf;

namespace Shark
{
    [Message(551)]
    [ProtoContract]
    public class GC_TemporaryIncantation_Ret
    {
        private bool ResultHasVal;
        public int _Result;
        [ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get => this._Result;
            set
            {
                this._Result = value;
                this.ResultHasVal = true;
            }
        }

        public bool ResultSpecified
        {
            get
            {
                var _ = this.Result;
                return this.ResultHasVal;
            }
        }
    }
}
