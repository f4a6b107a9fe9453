/*
 * Message 786 with a required int RetType and an optional SMDEquipItem EquipItem; by name it pairs
 * with the Ask type 785.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)786)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_RenewShouHu_Ret
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int RetType
		{
			get
			{
				return this._RetType;
			}
			set
			{
				this._RetType = value;
				this.RetTypeHasVal = true;
			}
		}

		public bool RetTypeSpecified
		{
			get
			{
				return this.RetTypeHasVal;
			}
		}
		private bool RetTypeHasVal;
		/// <summary>
		/// 装备数据
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public SMDEquipItem EquipItem
		{
			get
			{
				return this._EquipItem;
			}
			set
			{
				this._EquipItem = value;
				this.EquipItemHasVal = true;
			}
		}

		public bool EquipItemSpecified
		{
			get
			{
				// EquipItem is an optional reference, so it counts as specified only when it has
				// been assigned and is non-null; RetType has no such null check.
				return this.EquipItem != null && this.EquipItemHasVal;
			}
		}
		private bool EquipItemHasVal;
		public int _RetType;
		public SMDEquipItem _EquipItem;
	}
}
