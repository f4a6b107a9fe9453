/*
 * Message 768 returning one required int Count; by name it pairs with the field-less request 767.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)768)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_AddShenShouSelectCount_Ret
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Count
		{
			get
			{
				return this._Count;
			}
			set
			{
				this._Count = value;
				this.CountHasVal = true;
			}
		}

		public bool CountSpecified
		{
			get
			{
				return this.CountHasVal;
			}
		}
		private bool CountHasVal;
		/// <summary>
		/// Direct writes to this field skip CountHasVal, so CountSpecified stays false.
		/// </summary>
		public int _Count;
	}
}
