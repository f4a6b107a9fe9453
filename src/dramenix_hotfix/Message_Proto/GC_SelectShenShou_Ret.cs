/*
 * Message 766 repeating request 765's layout: a required int Id at tag 1 and an optional bool
 * IsUnSelect at tag 2.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)766)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_SelectShenShou_Ret
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				return this.IdHasVal;
			}
		}
		private bool IdHasVal;
		/// <summary>
		/// If IsUnSelect is never assigned, both it and IsUnSelectSpecified read false, so the flag
		/// is the only way to tell unset from false.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public bool IsUnSelect
		{
			get
			{
				return this._IsUnSelect;
			}
			set
			{
				this._IsUnSelect = value;
				this.IsUnSelectHasVal = true;
			}
		}

		public bool IsUnSelectSpecified
		{
			get
			{
				return this.IsUnSelectHasVal;
			}
		}
		private bool IsUnSelectHasVal;
		public int _Id;
		public bool _IsUnSelect;
	}
}
