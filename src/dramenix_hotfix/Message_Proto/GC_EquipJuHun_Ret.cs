/*
 * Message 749 with one required long Guid, mirroring request 748.
 */
using System;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)749)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_EquipJuHun_Ret
	{
		/// <summary>
		/// 剧毒guid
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
		/// This stays false on a fresh instance until Guid is assigned; assigning 0 also turns it
		/// true.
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
