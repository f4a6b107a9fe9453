/*
 * Message 772 carrying one required long ItemGuid. Assigning through the property also raises a
 * has-value flag, and ItemGuidSpecified reports that flag.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)772)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_AbandonShenShouItem
	{
		/// <summary>
		/// 神兽物品Guid
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long ItemGuid
		{
			get
			{
				return this._ItemGuid;
			}
			set
			{
				this._ItemGuid = value;
				this.ItemGuidHasVal = true;
			}
		}

		public bool ItemGuidSpecified
		{
			get
			{
				return this.ItemGuidHasVal;
			}
		}
		private bool ItemGuidHasVal;
		/// <summary>
		/// Writing this field directly skips the flag, so ItemGuidSpecified stays false.
		/// </summary>
		public long _ItemGuid;
	}
}
