/*
 * Protobuf contract with eight required fields: a long Exp, six ints (OldLvl, OCMinute,
 * PurpleEquipCount, OrangeEquipCount, DevourCount, NowLvl) and a nested SMDOfflineReward,
 * RewardInfo. Each property setter writes its public backing field and sets a private flag. The
 * value-type members' Specified properties return just that flag, while RewardInfoSpecified also
 * requires a non-null reference.
 */
using ProtoBuf;

namespace Shark
{
	[Message(664)]
	[ProtoContract]
	public class GC_OfflineReward
	{
        /// <summary>
        /// Private flag set only by the Exp setter. Nothing here clears it, so once true it stays
        /// true for this instance.
        /// </summary>
        private bool ExpHasVal;
		public long _Exp;
        private bool OldLvlHasVal;
		public int _OldLvl;
        private bool OCMinuteHasVal;
		public int _OCMinute;
        private bool PurpleEquipCountHasVal;
		public int _PurpleEquipCount;
        private bool OrangeEquipCountHasVal;
		public int _OrangeEquipCount;
        private bool DevourCountHasVal;
		public int _DevourCount;
        private bool NowLvlHasVal;
		public int _NowLvl;
        private bool RewardInfoHasVal;
		public SMDOfflineReward _RewardInfo;
		/// <summary>
		/// Exp is the only long among the scalars here; the counts and levels are int.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public long Exp
		{
			get
			{
				return this._Exp;
			}
			set
			{
				this._Exp = value;
                ExpHasVal = true;
			}
		}
		public bool ExpSpecified
		{
			get
			{
				long _ = this.Exp;
                return ExpHasVal;
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public int OldLvl
		{
			get
			{
				return this._OldLvl;
			}
			set
			{
				this._OldLvl = value;
                OldLvlHasVal = true;
			}
		}
		public bool OldLvlSpecified
		{
			get
			{
				int _ = this.OldLvl;
                return OldLvlHasVal;
			}
		}
		[ProtoMember(3, IsRequired = true)]
		public int OCMinute
		{
			get
			{
				return this._OCMinute;
			}
			set
			{
				this._OCMinute = value;
                OCMinuteHasVal = true;
			}
		}
		public bool OCMinuteSpecified
		{
			get
			{
				int _ = this.OCMinute;
                return OCMinuteHasVal;
			}
		}
		[ProtoMember(4, IsRequired = true)]
		public int PurpleEquipCount
		{
			get
			{
				return this._PurpleEquipCount;
			}
			set
			{
				this._PurpleEquipCount = value;
                PurpleEquipCountHasVal = true;
			}
		}
		public bool PurpleEquipCountSpecified
		{
			get
			{
				int _ = this.PurpleEquipCount;
                return PurpleEquipCountHasVal;
			}
		}
		[ProtoMember(5, IsRequired = true)]
		public int OrangeEquipCount
		{
			get
			{
				return this._OrangeEquipCount;
			}
			set
			{
				this._OrangeEquipCount = value;
                OrangeEquipCountHasVal = true;
			}
		}
		public bool OrangeEquipCountSpecified
		{
			get
			{
				int _ = this.OrangeEquipCount;
                return OrangeEquipCountHasVal;
			}
		}
		[ProtoMember(6, IsRequired = true)]
		public int DevourCount
		{
			get
			{
				return this._DevourCount;
			}
			set
			{
				this._DevourCount = value;
                DevourCountHasVal = true;
			}
		}
		/// <summary>
		/// Like every int member here, assigning 0 still marks DevourCount as specified.
		/// </summary>
		public bool DevourCountSpecified
		{
			get
			{
				int _ = this.DevourCount;
                return DevourCountHasVal;
			}
		}
		[ProtoMember(7, IsRequired = true)]
		public int NowLvl
		{
			get
			{
				return this._NowLvl;
			}
			set
			{
				this._NowLvl = value;
                NowLvlHasVal = true;
			}
		}
		public bool NowLvlSpecified
		{
			get
			{
				int _ = this.NowLvl;
                return NowLvlHasVal;
			}
		}
		/// <summary>
		/// Field 8 is a nested SMDOfflineReward message rather than a scalar, and on an unassigned
		/// instance it is null.
		/// </summary>
		[ProtoMember(8, IsRequired = true)]
		public SMDOfflineReward RewardInfo
		{
			get
			{
				return this._RewardInfo;
			}
			set
			{
				this._RewardInfo = value;
                RewardInfoHasVal = true;
			}
		}
		/// <summary>
		/// Needs both a non-null reference and a prior set. Assigning RewardInfo = null sets the
		/// flag but still yields false, and a new instance yields false because the reference is
		/// null.
		/// </summary>
		public bool RewardInfoSpecified
		{
			get
			{
				return this.RewardInfo != null && RewardInfoHasVal;
			}
		}
	}
}
