/*
 * Message 775 with a required bool IsSuccess, two repeated int lists, a required int Time and an
 * optional byte array PassIndex. The members are declared in a different order from their tags (4,
 * 5, 1, 2, 3), and the tags decide the wire layout.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)775)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_MoNengFeiXuEnd
	{
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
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
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false)]
		public byte[] PassIndex
		{
			get
			{
				return this._PassIndex;
			}
			set
			{
				this._PassIndex = value;
				this.PassIndexHasVal = true;
			}
		}

		public bool PassIndexSpecified
		{
			get
			{
				// The byte array counts as specified only when it has been assigned and is
				// non-null, so assigning null makes this report false.
				return this.PassIndex != null && this.PassIndexHasVal;
			}
		}
		private bool PassIndexHasVal;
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
		/// RewardItemId and RewardItemCount are separate lists, and nothing here keeps their
		/// lengths equal.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, TypeName = "Shark.int")]
		public List<int> RewardItemId = new List<int>();

		[global::ProtoBuf.ProtoMemberAttribute(3, TypeName = "Shark.int")]
		public List<int> RewardItemCount = new List<int>();
		public int _Time;
		public byte[] _PassIndex;
		public bool _IsSuccess;
	}
}
