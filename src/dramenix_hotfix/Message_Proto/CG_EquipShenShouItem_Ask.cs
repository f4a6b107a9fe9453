/*
 * Message 761 holding an int Id, a long Guid and an optional bool IsUnEquip. Each has its own
 * has-value flag, which only its property setter sets. Message 762 repeats the same three fields
 * with the same tag numbers.
 */
using System;
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)761)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_EquipShenShouItem_Ask
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				return this.IdHasVal;
			}
		}
		private bool IdHasVal;
		/// <summary>
		/// 背包物品Guid
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public long Guid
		{
			get
			{
				return this._Guid;
			}
			set
			{
				this._Guid = value;
				this.GuidHasVal = true;
			}
		}

		public bool GuidSpecified
		{
			get
			{
				return this.GuidHasVal;
			}
		}
		private bool GuidHasVal;
		/// <summary>
		/// Tag 3 is optional. If IsUnEquip is never assigned, IsUnEquipSpecified stays false, while
		/// assigning false still marks it as set.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public bool IsUnEquip
		{
			get
			{
				return this._IsUnEquip;
			}
			set
			{
				this._IsUnEquip = value;
				this.IsUnEquipHasVal = true;
			}
		}

		public bool IsUnEquipSpecified
		{
			get
			{
				return this.IsUnEquipHasVal;
			}
		}
		private bool IsUnEquipHasVal;
		public int _Id;
		public long _Guid;
		public bool _IsUnEquip;
	}
}
