/*
 * Message 751 with one required long Guid. The setter records that a value was given, and
 * GuidSpecified reports it.
 */
using System;
using ProtoBuf;

namespace Shark
{
	//升级剧毒//

	[global::MessageAttribute((ushort)751)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_LevelUpJuHun_Ask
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

		public bool GuidSpecified
		{
			get
			{
				return this.GuidHasVal;
			}
		}
		private bool GuidHasVal;
		/// <summary>
		/// Assigning here instead of through Guid leaves the flag unset.
		/// </summary>
		public long _Guid;
	}
}
