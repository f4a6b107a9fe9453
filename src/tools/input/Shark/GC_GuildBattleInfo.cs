/*
 * Reports an integer State plus three lists: 64-bit GuildList values, GuildName strings and
 * SMDGuildBattleRound entries. Only State has a presence flag. The lists start empty and are
 * filled by appending during decoding.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(559)]
    [ProtoContract]
    public class GC_GuildBattleInfo
    {
        private bool StateHasVal;
        public int _State;
        [ProtoMember(1, IsRequired = true)]
        public int State
        {
            get => this._State;
            set
            {
                this._State = value;
                this.StateHasVal = true;
            }
        }

        public bool StateSpecified
        {
            get
            {
                var _ = this.State;
                return this.StateHasVal;
            }
        }

        /// <summary>
        /// Each list keeps the order in which its elements arrive, and nothing here checks that
        /// GuildList and GuildName have equal lengths.
        /// </summary>
        [ProtoMember(2, TypeName = "Shark.long")]
        public List<long> GuildList = new List<long>();
        [ProtoMember(3, TypeName = "Shark.string")]
        public List<string> GuildName = new List<string>();
        [ProtoMember(4, TypeName = "Shark.SMDGuildBattleRound")]
        public List<SMDGuildBattleRound> RoundList = new List<SMDGuildBattleRound>();
    }
}
