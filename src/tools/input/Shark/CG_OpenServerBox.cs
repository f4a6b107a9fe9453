/*
 * Sends an integer OpenServerBox as required field 1 and an optional TragetId as field 2. Each is
 * tracked by a private flag that its setter raises and its Specified property returns.
 */
using ProtoBuf;

namespace Shark
{
    [Message(563)]
    [ProtoContract]
    public class CG_OpenServerBox
    {
        private bool OpenServerBoxHasVal;
        public int _OpenServerBox;
        private bool TragetIdHasVal;
        public int _TragetId;
        [ProtoMember(1, IsRequired = true)]
        public int OpenServerBox
        {
            get => this._OpenServerBox;
            set
            {
                this._OpenServerBox = value;
                this.OpenServerBoxHasVal = true;
            }
        }

        public bool OpenServerBoxSpecified
        {
            get
            {
                var _ = this.OpenServerBox;
                return this.OpenServerBoxHasVal;
            }
        }

        /// <summary>
        /// TragetId is the only optional field here. When it is never set, TragetIdSpecified stays
        /// false, which protobuf-net's Specified convention uses to leave tag 2 out of the payload.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public int TragetId
        {
            get => this._TragetId;
            set
            {
                this._TragetId = value;
                this.TragetIdHasVal = true;
            }
        }

        public bool TragetIdSpecified
        {
            get
            {
                var _ = this.TragetId;
                return this.TragetIdHasVal;
            }
        }
    }
}
