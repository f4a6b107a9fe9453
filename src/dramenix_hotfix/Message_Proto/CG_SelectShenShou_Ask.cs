/*
 * Message 765 with a required int Id and an optional bool IsUnSelect. The matching Ret at 766 has
 * the same two fields and tags.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)765)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class CG_SelectShenShou_Ask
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
		/// Optional tag 2: if left unassigned, IsUnSelectSpecified is false; if assigned false, it
		/// is true.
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
