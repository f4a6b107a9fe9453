/*
 * Packs a player id, a donation type, an item id and a player name into one protobuf-net message.
 * Each field has a private flag that its property setter raises and its Specified property
 * returns, so presence is tracked apart from the value itself. protobuf-net assigns decoded fields
 * through these setters, so fields read from a payload end up flagged.
 */
using ProtoBuf;

namespace Shark
{
    [Message(548)]
    [ProtoContract]
    public class CG_TemporaryIncantationDonation
    {
        /// <summary>
        /// The public underscore fields bypass the flags: writing _RequestPlayerId leaves
        /// RequestPlayerIdSpecified false, and the same holds for each other pair.
        /// </summary>
        private bool RequestPlayerIdHasVal;
        public long _RequestPlayerId;
        private bool DonateTypeHasVal;
        public int _DonateType;
        private bool RequestItemIdHasVal;
        public int _RequestItemId;
        private bool RequestPlayerNameHasVal;
        public string _RequestPlayerName;
        [ProtoMember(1, IsRequired = true)]
        public long RequestPlayerId
        {
            get => this._RequestPlayerId;
            set
            {
                this._RequestPlayerId = value;
                this.RequestPlayerIdHasVal = true;
            }
        }

        public bool RequestPlayerIdSpecified
        {
            get
            {
                var _ = this.RequestPlayerId;
                return this.RequestPlayerIdHasVal;
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public int DonateType
        {
            get => this._DonateType;
            set
            {
                this._DonateType = value;
                this.DonateTypeHasVal = true;
            }
        }

        public bool DonateTypeSpecified
        {
            get
            {
                var _ = this.DonateType;
                return this.DonateTypeHasVal;
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public int RequestItemId
        {
            get => this._RequestItemId;
            set
            {
                this._RequestItemId = value;
                this.RequestItemIdHasVal = true;
            }
        }

        public bool RequestItemIdSpecified
        {
            get
            {
                var _ = this.RequestItemId;
                return this.RequestItemIdHasVal;
            }
        }

        [ProtoMember(4, IsRequired = true)]
        public string RequestPlayerName
        {
            get => this._RequestPlayerName;
            set
            {
                this._RequestPlayerName = value;
                this.RequestPlayerNameHasVal = true;
            }
        }

        /// <summary>
        /// Unlike the numeric fields, the name needs both a non-null value and the flag. Setting it
        /// to null gives false, while an empty string gives true.
        /// </summary>
        public bool RequestPlayerNameSpecified
        {
            get => this.RequestPlayerName != null && this.RequestPlayerNameHasVal;
        }
    }
}
