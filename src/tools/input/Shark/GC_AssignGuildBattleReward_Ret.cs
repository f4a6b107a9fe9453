/*
 * Replies with an integer Result, an integer ItemId and a string Name as required fields 1 to 3.
 * Each setter raises a private presence flag.
 */
using ProtoBuf;

namespace Shark
{
    [Message(562)]
    [ProtoContract]
    public class GC_AssignGuildBattleReward_Ret
    {
        /// <summary>
        /// Writing the public _Result, _ItemId or _Name fields directly skips these flags.
        /// </summary>
        private bool ResultHasVal;
        public int _Result;
        private bool ItemIdHasVal;
        public int _ItemId;
        private bool NameHasVal;
        public string _Name;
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

        [ProtoMember(2, IsRequired = true)]
        public int ItemId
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

        [ProtoMember(3, IsRequired = true)]
        public string Name
        {
            get => this._Name;
            set
            {
                this._Name = value;
                this.NameHasVal = true;
            }
        }

        /// <summary>
        /// Name needs both the flag and a non-null value, so Name = null yields false while Name =
        /// "" yields true. The numeric fields need only the flag.
        /// </summary>
        public bool NameSpecified
        {
            get => this.Name != null && this.NameHasVal;
        }
    }
}
