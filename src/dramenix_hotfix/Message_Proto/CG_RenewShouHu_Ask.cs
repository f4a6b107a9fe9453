/*
 * Message 785 with a required int ItemId and a required bool IsYuanBao; the matching Ret type uses
 * id 786.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)785)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_RenewShouHu_Ask
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int ItemId
		{
			get
			{
				return this._ItemId;
			}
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
				return this.ItemIdHasVal;
			}
		}
		private bool ItemIdHasVal;
		/// <summary>
		/// This is a required bool, but assigning false still sets IsYuanBaoHasVal, so
		/// IsYuanBaoSpecified can be true while the value is false.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public bool IsYuanBao
		{
			get
			{
				return this._IsYuanBao;
			}
			set
			{
				this._IsYuanBao = value;
				this.IsYuanBaoHasVal = true;
			}
		}

		public bool IsYuanBaoSpecified
		{
			get
			{
				return this.IsYuanBaoHasVal;
			}
		}
		private bool IsYuanBaoHasVal;
		public int _ItemId;
		public bool _IsYuanBao;
	}
}
