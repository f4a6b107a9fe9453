/*
 * Message 779 with a single required byte array under tag 1.
 */
using ProtoBuf;
namespace Shark
{
	[global::MessageAttribute((ushort)779)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_Sync_MissionSectionReward
	{
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public byte[] MissionSectionReward
		{
			get
			{
				return this._MissionSectionReward;
			}
			set
			{
				this._MissionSectionReward = value;
				this.MissionSectionRewardHasVal = true;
			}
		}

		public bool MissionSectionRewardSpecified
		{
			get
			{
				// This is false until the array is assigned and false again whenever null is
				// assigned; an empty array still counts as specified.
				return this.MissionSectionReward != null && this.MissionSectionRewardHasVal;
			}
		}
		private bool MissionSectionRewardHasVal;
		public byte[] _MissionSectionReward;
	}
}
