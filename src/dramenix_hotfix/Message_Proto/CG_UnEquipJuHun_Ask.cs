/*
 * Message 753 with one required long Guid; the matching Ret at 754 has the same single field.
 */
using System;
using ProtoBuf;

namespace Shark
{
	//卸下剧毒//

	[global::MessageAttribute((ushort)753)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_UnEquipJuHun_Ask
	{
		/// <summary>
		/// Guid
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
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

		/// <summary>
		/// This is false on a new instance until Guid is assigned through its setter.
		/// </summary>
		public bool GuidSpecified
		{
			get
			{
				return this.GuidHasVal;
			}
		}
		private bool GuidHasVal;
		public long _Guid;
	}
}
