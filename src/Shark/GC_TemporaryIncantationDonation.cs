/*
 * Answers with a Result, two integer amounts and a list of SMDOpenTemporaryIncantationUI entries,
 * the same element type that the UI reply uses. Each of the three scalars records assignment in a
 * private flag that its Specified property reads.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(549)]
    [ProtoContract]
    public class GC_TemporaryIncantationDonation_Ret
    {
        private bool ResultHasVal;
        public int _Result;
        private bool GetExpNumHasVal;
        public int _GetExpNum;
        private bool GetVitalityNumHasVal;
        public int _GetVitalityNum;
        /// <summary>
        /// Scalar tags are 1, 3 and 4, and tag 2 is the list declared last, so source order does
        /// not follow the wire numbers.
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
        /// GetExpNum = 0 marks the field specified, so a zero gain travels as an explicit value
        /// instead of being left out.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int GetExpNum
        {
            get => this._GetExpNum;
            set
            {
                this._GetExpNum = value;
                this.GetExpNumHasVal = true;
            }
        }

        public bool GetExpNumSpecified
        {
            get
            {
                var _ = this.GetExpNum;
                return this.GetExpNumHasVal;
            }
        }

        [ProtoMember(4, IsRequired = true)]
        public int GetVitalityNum
        {
            get => this._GetVitalityNum;
            set
            {
                this._GetVitalityNum = value;
                this.GetVitalityNumHasVal = true;
            }
        }

        public bool GetVitalityNumSpecified
        {
            get
            {
                var _ = this.GetVitalityNum;
                return this.GetVitalityNumHasVal;
            }
        }

        /// <summary>
        /// The list starts empty and has no Specified flag, so an empty list is the only sign that
        /// no entries were given.
        /// </summary>
        [ProtoMember(2, TypeName = "Shark.SMDOpenTemporaryIncantationUI")]
        public List<SMDOpenTemporaryIncantationUI> TemporaryIncantationUnit = new List<SMDOpenTemporaryIncantationUI>();
    }
}
