/*
 * Message 780 with three required members: int MissionSectionProc at tag 1, and bools
 * IsMissionComplete and IsInit at tags 2 and 3. Each setter stores its value and raises a flag
 * that the matching Specified property returns.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)780)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_Sync_MissionSectionProc
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public int MissionSectionProc
		{
			get
			{
				return this._MissionSectionProc;
			}
			set
			{
				this._MissionSectionProc = value;
				this.MissionSectionProcHasVal = true;
			}
		}

		public bool MissionSectionProcSpecified
		{
			get
			{
				return this.MissionSectionProcHasVal;
			}
		}
		private bool MissionSectionProcHasVal;
		/// <summary>
		/// 一条线程任务是否已经有玩家完成(全服)
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public bool IsMissionComplete
		{
			get
			{
				return this._IsMissionComplete;
			}
			set
			{
				this._IsMissionComplete = value;
				this.IsMissionCompleteHasVal = true;
			}
		}

		public bool IsMissionCompleteSpecified
		{
			get
			{
				return this.IsMissionCompleteHasVal;
			}
		}
		private bool IsMissionCompleteHasVal;
		/// <summary>
		/// A new instance reads IsInit as false, with IsInitSpecified also false. After IsInit =
		/// false the value is unchanged, but the flag is true.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public bool IsInit
		{
			get
			{
				return this._IsInit;
			}
			set
			{
				this._IsInit = value;
				this.IsInitHasVal = true;
			}
		}

		public bool IsInitSpecified
		{
			get
			{
				return this.IsInitHasVal;
			}
		}
		private bool IsInitHasVal;
		public int _MissionSectionProc;
		public bool _IsMissionComplete;
		public bool _IsInit;
	}
}
