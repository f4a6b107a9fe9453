/*
 * Returns an integer Result with a list of SMDOpenTemporaryIncantationUI entries. Result is
 * flagged through its setter, and the list starts empty rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(547)]
    [ProtoContract]
    public class GC_OpenTemporaryIncantationUI_Ret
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

        /// <summary>
        /// Tag 2 is a repeated field, so each list entry is written as its own tag 2 element, in
        /// list order.
        /// </summary>
        [ProtoMember(2, TypeName = "Shark.SMDOpenTemporaryIncantationUI")]
        public List<SMDOpenTemporaryIncantationUI> TemporaryIncantationUnit = new List<SMDOpenTemporaryIncantationUI>();
    }
}
