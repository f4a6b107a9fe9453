/*
 * Message 752 with one required SMDJuHunDataUnit under tag 1.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)752)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_LevelUpJuHun_Ret
	{
		/// <summary>
		/// 剧毒单位
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public SMDJuHunDataUnit Unit
		{
			get
			{
				return this._Unit;
			}
			set
			{
				this._Unit = value;
				this.UnitHasVal = true;
			}
		}

		public bool UnitSpecified
		{
			get
			{
				// This reports false both before any assignment and after Unit is assigned null.
				return this.Unit != null && this.UnitHasVal;
			}
		}
		private bool UnitHasVal;
		public SMDJuHunDataUnit _Unit;
	}
}
