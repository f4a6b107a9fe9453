/*
 * Answers with a required integer Result and three optional integers, nType, TragetId and nSeat,
 * at tags 2 to 4. Each property setter raises a private flag that the Specified property returns,
 * so a reply can carry only Result and leave the rest unassigned.
 */
using ProtoBuf;

namespace Shark
{
    [Message(564)]
    [ProtoContract]
    public class GC_OpenServerBox_Ret
    {
        private bool ResultHasVal;
        public int _Result;
        private bool nTypeHasVal;
        public int _nType;
        private bool TragetIdHasVal;
        public int _TragetId;
        private bool nSeatHasVal;
        public int _nSeat;
        /// <summary>
        /// Result is the only field declared with IsRequired = true. The optional ones follow the
        /// same flag rule.
        /// </summary>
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

        /// <summary>
        /// Setting nType = 0 marks it specified, so 0 here is an explicit value, distinct from an
        /// nType never set on this instance.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public int nType
        {
            get => this._nType;
            set
            {
                this._nType = value;
                this.nTypeHasVal = true;
            }
        }

        public bool nTypeSpecified
        {
            get
            {
                var _ = this.nType;
                return this.nTypeHasVal;
            }
        }

        [ProtoMember(3, IsRequired = false)]
        public int TragetId
        {
            get => this._TragetId;
            set
            {
                this._TragetId = value;
                this.TragetIdHasVal = true;
            }
        }

        /// <summary>
        /// Tag numbers are per message: TragetId is tag 2 in CG_OpenServerBox but tag 3 here.
        /// </summary>
        public bool TragetIdSpecified
        {
            get
            {
                var _ = this.TragetId;
                return this.TragetIdHasVal;
            }
        }

        [ProtoMember(4, IsRequired = false)]
        public int nSeat
        {
            get => this._nSeat;
            set
            {
                this._nSeat = value;
                this.nSeatHasVal = true;
            }
        }

        public bool nSeatSpecified
        {
            get
            {
                var _ = this.nSeat;
                return this.nSeatHasVal;
            }
        }
    }
}
