/*
 * Message 750 with two optional members, an int Normal at tag 1 and a bool Core at tag 2, each
 * with its own has-value flag.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)750)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_UnLockJuHunHole
	{
		/// <summary>
		/// 普通剧毒孔解锁数量
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public int Normal
		{
			get
			{
				return this._Normal;
			}
			set
			{
				this._Normal = value;
				this.NormalHasVal = true;
			}
		}

		public bool NormalSpecified
		{
			get
			{
				return this.NormalHasVal;
			}
		}
		private bool NormalHasVal;
		/// <summary>
		/// Both members are optional, so a message may set Normal alone; CoreSpecified then stays
		/// false while Core reads false.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public bool Core
		{
			get
			{
				return this._Core;
			}
			set
			{
				this._Core = value;
				this.CoreHasVal = true;
			}
		}

		public bool CoreSpecified
		{
			get
			{
				return this.CoreHasVal;
			}
		}
		private bool CoreHasVal;
		public int _Normal;
		public bool _Core;
	}
}
