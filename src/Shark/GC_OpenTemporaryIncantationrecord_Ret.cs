/*
 * Pairs an integer Result with a list of SMDGuildMember entries. ResultSpecified reports whether
 * Result was assigned through its property, and GuildMemberList is never null on a new instance.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(553)]
    [ProtoContract]
    public class GC_OpenTemporaryIncantationrecord_Ret
    {
        /// <summary>
        /// The flag is private, so only the Result setter, including assignment during decoding,
        /// can make ResultSpecified true.
        /// </summary>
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

        [ProtoMember(2, TypeName = "Shark.SMDGuildMember")]
        public List<SMDGuildMember> GuildMemberList = new List<SMDGuildMember>();
    }
}
