/*
 * Carries two integers, Index and camp, as required protobuf-net fields 1 and 2, each with a
 * presence flag raised by its setter.
 */
using ProtoBuf;
using System;

namespace Shark
{
    [Message(556)]
    [ProtoContract]
    public class GC_GuildBattleFlagChange
    {
        private bool IndexHasVal;
        public int _Index;
        /// <summary>
        /// campSpecified mirrors the lowercase name exactly. Renaming one without the other breaks
        /// the name-based Specified pairing that protobuf-net uses.
        /// </summary>
        private bool campHasVal;
        public int _camp;
        [ProtoMember(1, IsRequired = true)]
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

        [ProtoMember(2, IsRequired = true)]
        public int camp
        {
            get => this._camp;
            set
            {
                this._camp = value;
                this.campHasVal = true;
            }
        }

        /// <summary>
        /// Returns true after any assignment to camp, including 0.
        /// </summary>
        public bool campSpecified
        {
            get
            {
                var _ = this.camp;
                return this.campHasVal;
            }
        }
    }
}
