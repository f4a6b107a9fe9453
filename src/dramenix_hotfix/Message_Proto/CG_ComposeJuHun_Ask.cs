/*
 * Message 757 with one required int TargetId. The setter marks the field as set, so
 * TargetIdSpecified turns true even when 0 is assigned.
 */
using ProtoBuf;

namespace Shark
{
	//合成剧毒//

	[global::MessageAttribute((ushort)757)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_ComposeJuHun_Ask
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int TargetId
		{
			get
			{
				return this._TargetId;
			}
			set
			{
				this._TargetId = value;
				this.TargetIdHasVal = true;
			}
		}

		public bool TargetIdSpecified
		{
			get
			{
				return this.TargetIdHasVal;
			}
		}
		private bool TargetIdHasVal;
		/// <summary>
		/// A direct write here leaves TargetIdSpecified false.
		/// </summary>
		public int _TargetId;
	}
}
