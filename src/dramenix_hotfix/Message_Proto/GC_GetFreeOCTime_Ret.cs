/*
 * Message 777 with one required int RetType; its matching Ask is the empty message 778.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)777)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_GetFreeOCTime_Ret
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
		public int _RetType;
	}
}
