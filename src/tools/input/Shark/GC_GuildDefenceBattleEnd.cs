/*
 * Reports end figures: integer Point and KillCount, 64-bit AddExp and RewardExp, optional 64-bit
 * AddYuanShenExp and RewardYuanShenExp, and two integer lists, ItemId and ItemCount. Tags 1 to 4
 * are the required scalars, 5 and 6 are the lists, and 7 and 8 are the optional scalars, so the
 * wire numbers do not follow source order. Each scalar property records assignment in a private
 * flag that its Specified property returns.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    [Message(567)]
    [ProtoContract]
    public class GC_GuildDefenceBattleEnd
    {
        /// <summary>
        /// Flags only move from false to true, and the only way to clear one is to create a new
        /// instance.
        /// </summary>
        private bool PointHasVal;
        public int _Point;
        private bool AddExpHasVal;
        public long _AddExp;
        private bool RewardExpHasVal;
        public long _RewardExp;
        private bool KillCountHasVal;
        public int _KillCount;
        private bool AddYuanShenExpHasVal;
        public long _AddYuanShenExp;
        private bool RewardYuanShenExpHasVal;
        public long _RewardYuanShenExp;
        [ProtoMember(1, IsRequired = true)]
        public int Point
        {
            get => this._Point;
            set
            {
                this._Point = value;
                this.PointHasVal = true;
            }
        }

        public bool PointSpecified
        {
            get
            {
                var _ = this.Point;
                return this.PointHasVal;
            }
        }

        /// <summary>
        /// AddExp and RewardExp are long, so values above 2,147,483,647 fit here but would not fit
        /// the int Point or KillCount.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public long AddExp
        {
            get => this._AddExp;
            set
            {
                this._AddExp = value;
                this.AddExpHasVal = true;
            }
        }

        public bool AddExpSpecified
        {
            get
            {
                var _ = this.AddExp;
                return this.AddExpHasVal;
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public long RewardExp
        {
            get => this._RewardExp;
            set
            {
                this._RewardExp = value;
                this.RewardExpHasVal = true;
            }
        }

        public bool RewardExpSpecified
        {
            get
            {
                var _ = this.RewardExp;
                return this.RewardExpHasVal;
            }
        }

        [ProtoMember(4, IsRequired = true)]
        public int KillCount
        {
            get => this._KillCount;
            set
            {
                this._KillCount = value;
                this.KillCountHasVal = true;
            }
        }

        public bool KillCountSpecified
        {
            get
            {
                var _ = this.KillCount;
                return this.KillCountHasVal;
            }
        }

        /// <summary>
        /// Fields 7 and 8 are the only optional ones. An instance that never assigns AddYuanShenExp
        /// keeps AddYuanShenExpSpecified false.
        /// </summary>
        [ProtoMember(7, IsRequired = false)]
        public long AddYuanShenExp
        {
            get => this._AddYuanShenExp;
            set
            {
                this._AddYuanShenExp = value;
                this.AddYuanShenExpHasVal = true;
            }
        }

        public bool AddYuanShenExpSpecified
        {
            get
            {
                var _ = this.AddYuanShenExp;
                return this.AddYuanShenExpHasVal;
            }
        }

        [ProtoMember(8, IsRequired = false)]
        public long RewardYuanShenExp
        {
            get => this._RewardYuanShenExp;
            set
            {
                this._RewardYuanShenExp = value;
                this.RewardYuanShenExpHasVal = true;
            }
        }

        /// <summary>
        /// As with the other Specified properties, the result depends only on the flag, and the
        /// discarded read of RewardYuanShenExp has no effect.
        /// </summary>
        public bool RewardYuanShenExpSpecified
        {
            get
            {
                var _ = this.RewardYuanShenExp;
                return this.RewardYuanShenExpHasVal;
            }
        }

        /// <summary>
        /// ItemId and ItemCount are separate repeated fields, and this class does not check that
        /// their lengths match. A reader that pairs them by index gets no guarantee of equal counts
        /// from here.
        /// </summary>
        [ProtoMember(5, TypeName = "Shark.int")]
        public List<int> ItemId = new List<int>();
        [ProtoMember(6, TypeName = "Shark.int")]
        public List<int> ItemCount = new List<int>();
    }
}
