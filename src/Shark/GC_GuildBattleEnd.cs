/*
 * Reports a guild battle ending as a WinGuildGuid, two money amounts and a list of SMDRankUnit
 * entries. The three scalar fields use flags that their setters raise and their Specified
 * properties return. The list has no flag and simply starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(557)]
    [ProtoContract]
    public class GC_GuildBattleEnd
    {
        private bool WinGuildGuidHasVal;
        public long _WinGuildGuid;
        private bool WinGuildMoneyHasVal;
        public int _WinGuildMoney;
        private bool LoseGuildMoneyHasVal;
        public int _LoseGuildMoney;
        /// <summary>
        /// Tags are 1, 3 and 4 for the scalars and 2 for RankData, so wire numbering differs from
        /// declaration order. Changing a tag breaks compatibility with peers that use the old
        /// numbers.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public long WinGuildGuid
        {
            get => this._WinGuildGuid;
            set
            {
                this._WinGuildGuid = value;
                this.WinGuildGuidHasVal = true;
            }
        }

        public bool WinGuildGuidSpecified
        {
            get
            {
                var _ = this.WinGuildGuid;
                return this.WinGuildGuidHasVal;
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public int WinGuildMoney
        {
            get => this._WinGuildMoney;
            set
            {
                this._WinGuildMoney = value;
                this.WinGuildMoneyHasVal = true;
            }
        }

        public bool WinGuildMoneySpecified
        {
            get
            {
                var _ = this.WinGuildMoney;
                return this.WinGuildMoneyHasVal;
            }
        }

        [ProtoMember(4, IsRequired = true)]
        public int LoseGuildMoney
        {
            get => this._LoseGuildMoney;
            set
            {
                this._LoseGuildMoney = value;
                this.LoseGuildMoneyHasVal = true;
            }
        }

        public bool LoseGuildMoneySpecified
        {
            get
            {
                var _ = this.LoseGuildMoney;
                return this.LoseGuildMoneyHasVal;
            }
        }

        /// <summary>
        /// RankData is created up front, so after decoding a message with no tag 2 it holds an
        /// empty list rather than null.
        /// </summary>
        [ProtoMember(2, TypeName = "Shark.SMDRankUnit")]
        public List<SMDRankUnit> RankData = new List<SMDRankUnit>();
    }
}
