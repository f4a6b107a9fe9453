/*
 * Message 776 with a required bool IsSuccess at tag 1 and a required int Time at tag 2, each
 * tracked by its own has-value flag.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)776)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ChangeJobCopyEnd
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public bool IsSuccess
		{
			get
			{
				return this._IsSuccess;
			}
			set
			{
				this._IsSuccess = value;
				this.IsSuccessHasVal = true;
			}
		}

		public bool IsSuccessSpecified
		{
			get
			{
				return this.IsSuccessHasVal;
			}
		}
		private bool IsSuccessHasVal;
		/// <summary>
		/// TimeSpecified depends only on whether Time was assigned, so an explicit Time = 0 still
		/// counts as given.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public int Time
		{
			get
			{
				return this._Time;
			}
			set
			{
				this._Time = value;
				this.TimeHasVal = true;
			}
		}

		public bool TimeSpecified
		{
			get
			{
				return this.TimeHasVal;
			}
		}
		private bool TimeHasVal;
		public bool _IsSuccess;
		public int _Time;
	}
}
