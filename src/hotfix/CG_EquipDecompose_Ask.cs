/*
 * Carries a 64-bit EquipGuid and a bool IsHight as required protobuf-net fields 1 and 2. Each has
 * a flag that its setter raises and that its Specified property exposes.
 */
using ProtoBuf;

namespace Shark
{
    [Message(569)]
    [ProtoContract]
    public class CG_EquipDecompose_Ask
    {
        private bool EquipGuidHasVal;
        public long _EquipGuid;
        private bool IsHightHasVal;
        public bool _IsHight;
        [ProtoMember(1, IsRequired = true)]
        public long EquipGuid
        {
            get => this._EquipGuid;
            set
            {
                this._EquipGuid = value;
                this.EquipGuidHasVal = true;
            }
        }

        public bool EquipGuidSpecified
        {
            get
            {
                var _ = this.EquipGuid;
                return this.EquipGuidHasVal;
            }
        }

        /// <summary>
        /// IsHight = false still sets IsHightSpecified, so an explicit false can be told apart from
        /// a field that was never assigned.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public bool IsHight
        {
            get => this._IsHight;
            set
            {
                this._IsHight = value;
                this.IsHightHasVal = true;
            }
        }

        /// <summary>
        /// The read of IsHight is discarded and does not affect the returned flag.
        /// </summary>
        public bool IsHightSpecified
        {
            get
            {
                var _ = this.IsHight;
                return this.IsHightHasVal;
            }
        }
    }
}
