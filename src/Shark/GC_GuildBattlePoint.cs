/*
 * Carries red and blue values for Point, Guild, Count and BaseHp, a MaxPoint, an IsBegin bool, an
 * EndTime and a GroupList of integers. Every scalar is declared with IsRequired = false, so a
 * sender can fill in only some values, and the receiver tells set from unset through the Specified
 * properties. Each setter raises a private flag and nothing lowers it again, so once set, a field
 * stays specified for the life of the instance.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(555)]
    [ProtoContract]
    public class GC_GuildBattlePoint
    {
        /// <summary>
        /// Each HasVal flag starts false, and only the matching property setter sets it. Assigning
        /// the public underscore field instead, such as _RedPoint, leaves RedPointSpecified false
        /// and the value out of the payload.
        /// </summary>
        private bool RedPointHasVal;
        public int _RedPoint;
        private bool BluePointHasVal;
        public int _BluePoint;
        private bool MaxPointHasVal;
        public int _MaxPoint;
        private bool RedGuildHasVal;
        public long _RedGuild;
        private bool BlueGuildHasVal;
        public long _BlueGuild;
        private bool RedCountHasVal;
        public int _RedCount;
        private bool BlueCountHasVal;
        public int _BlueCount;
        private bool RedBaseHpHasVal;
        public int _RedBaseHp;
        private bool BlueBaseHpHasVal;
        public int _BlueBaseHp;
        private bool IsBeginHasVal;
        public bool _IsBegin;
        private bool EndTimeHasVal;
        public long _EndTime;
        /// <summary>
        /// Tags 1 to 7 and 9 to 12 belong to the scalars, and tag 8 belongs to GroupList at the end
        /// of the class, so a new field needs a number outside 1 to 12.
        /// </summary>
        [ProtoMember(1, IsRequired = false)]
        public int RedPoint
        {
            get => this._RedPoint;
            set
            {
                this._RedPoint = value;
                this.RedPointHasVal = true;
            }
        }

        /// <summary>
        /// Example: RedPoint = 0 makes this true, so a zero score can be told apart from one that
        /// was never set.
        /// </summary>
        public bool RedPointSpecified
        {
            // The discarded read of RedPoint has no effect on the result; the return is the flag
            // alone.
            get
            {
                var _ = this.RedPoint;
                return this.RedPointHasVal;
            }
        }

        [ProtoMember(2, IsRequired = false)]
        public int BluePoint
        {
            get => this._BluePoint;
            set
            {
                this._BluePoint = value;
                this.BluePointHasVal = true;
            }
        }

        public bool BluePointSpecified
        {
            get
            {
                var _ = this.BluePoint;
                return this.BluePointHasVal;
            }
        }

        [ProtoMember(3, IsRequired = false)]
        public int MaxPoint
        {
            get => this._MaxPoint;
            set
            {
                this._MaxPoint = value;
                this.MaxPointHasVal = true;
            }
        }

        public bool MaxPointSpecified
        {
            get
            {
                var _ = this.MaxPoint;
                return this.MaxPointHasVal;
            }
        }

        /// <summary>
        /// RedGuild and BlueGuild are 64-bit, unlike the 32-bit point and count fields, so their
        /// values must not be routed through an int.
        /// </summary>
        [ProtoMember(4, IsRequired = false)]
        public long RedGuild
        {
            get => this._RedGuild;
            set
            {
                this._RedGuild = value;
                this.RedGuildHasVal = true;
            }
        }

        public bool RedGuildSpecified
        {
            get
            {
                var _ = this.RedGuild;
                return this.RedGuildHasVal;
            }
        }

        [ProtoMember(5, IsRequired = false)]
        public long BlueGuild
        {
            get => this._BlueGuild;
            set
            {
                this._BlueGuild = value;
                this.BlueGuildHasVal = true;
            }
        }

        public bool BlueGuildSpecified
        {
            get
            {
                var _ = this.BlueGuild;
                return this.BlueGuildHasVal;
            }
        }

        [ProtoMember(6, IsRequired = false)]
        public int RedCount
        {
            get => this._RedCount;
            set
            {
                this._RedCount = value;
                this.RedCountHasVal = true;
            }
        }

        public bool RedCountSpecified
        {
            get
            {
                var _ = this.RedCount;
                return this.RedCountHasVal;
            }
        }

        [ProtoMember(7, IsRequired = false)]
        public int BlueCount
        {
            get => this._BlueCount;
            set
            {
                this._BlueCount = value;
                this.BlueCountHasVal = true;
            }
        }

        public bool BlueCountSpecified
        {
            get
            {
                var _ = this.BlueCount;
                return this.BlueCountHasVal;
            }
        }

        [ProtoMember(9, IsRequired = false)]
        public int RedBaseHp
        {
            get => this._RedBaseHp;
            set
            {
                this._RedBaseHp = value;
                this.RedBaseHpHasVal = true;
            }
        }

        public bool RedBaseHpSpecified
        {
            get
            {
                var _ = this.RedBaseHp;
                return this.RedBaseHpHasVal;
            }
        }

        [ProtoMember(10, IsRequired = false)]
        public int BlueBaseHp
        {
            get => this._BlueBaseHp;
            set
            {
                this._BlueBaseHp = value;
                this.BlueBaseHpHasVal = true;
            }
        }

        public bool BlueBaseHpSpecified
        {
            get
            {
                var _ = this.BlueBaseHp;
                return this.BlueBaseHpHasVal;
            }
        }

        /// <summary>
        /// For IsBegin, false is a real value. IsBegin = false still sets IsBeginSpecified, which
        /// lets a reader tell an explicit false from an absent field.
        /// </summary>
        [ProtoMember(11, IsRequired = false)]
        public bool IsBegin
        {
            get => this._IsBegin;
            set
            {
                this._IsBegin = value;
                this.IsBeginHasVal = true;
            }
        }

        public bool IsBeginSpecified
        {
            get
            {
                var _ = this.IsBegin;
                return this.IsBeginHasVal;
            }
        }

        [ProtoMember(12, IsRequired = false)]
        public long EndTime
        {
            get => this._EndTime;
            set
            {
                this._EndTime = value;
                this.EndTimeHasVal = true;
            }
        }

        public bool EndTimeSpecified
        {
            get
            {
                var _ = this.EndTime;
                return this.EndTimeHasVal;
            }
        }

        /// <summary>
        /// GroupList has no Specified flag. A new instance starts with an empty list, which writes
        /// no tag 8 entries, and decoding appends to the list created here.
        /// </summary>
        [ProtoMember(8, TypeName = "Shark.int")]
        public List<int> GroupList = new List<int>();
    }
}
