/*
 * Holds a protobuf-net message with two integers, MissionId and Index. Each integer has a private
 * flag that its setter raises and that its Specified property returns, so callers and the
 * serializer can see whether it was assigned.
 */
using ProtoBuf;
using System;

namespace Shark
{
    [Message(568)]
    [ProtoContract]
    public class CG_MissionSkip
    {
        private bool MissionIdHasVal;
        public int _MissionId;
        private bool IndexHasVal;
        public int _Index;
        /// <summary>
        /// Setting MissionId to 0 still marks it specified, while a new instance that never calls
        /// the setter reports false.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int MissionId
        {
            get => this._MissionId;
            set
            {
                this._MissionId = value;
                this.MissionIdHasVal = true;
            }
        }

        public bool MissionIdSpecified
        {
            get
            {
                var _ = this.MissionId;
                return this.MissionIdHasVal;
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public int Index
        {
            get => this._Index;
            set
            {
                this._Index = value;
                this.IndexHasVal = true;
            }
        }

        public bool IndexSpecified
        {
            get
            {
                var _ = this.Index;
                return this.IndexHasVal;
            }
        }
    }
}
