/*
 * Sends two 64-bit values, ItemId and CharGuid, as required fields 1 and 2. Each setter raises a
 * private flag that the matching Specified property returns, so assigning 0 still counts as set.
 */
using ProtoBuf;

namespace Shark
{
    [Message(561)]
    [ProtoContract]
    public class CG_AssignGuildBattleReward
    {
        /// <summary>
        /// Both underscore fields are public, so code that writes them directly skips the flags,
        /// and the Specified properties keep reporting false.
        /// </summary>
        private bool ItemIdHasVal;
        public long _ItemId;
        private bool CharGuidHasVal;
        public long _CharGuid;
        [ProtoMember(1, IsRequired = true)]
        public long ItemId
        {
            get => this._ItemId;
            set
            {
                this._ItemId = value;
                this.ItemIdHasVal = true;
            }
        }

        public bool ItemIdSpecified
        {
            get
            {
                var _ = this.ItemId;
                return this.ItemIdHasVal;
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public long CharGuid
        {
            get => this._CharGuid;
            set
            {
                this._CharGuid = value;
                this.CharGuidHasVal = true;
            }
        }

        public bool CharGuidSpecified
        {
            get
            {
                var _ = this.CharGuid;
                return this.CharGuidHasVal;
            }
        }
    }
}
