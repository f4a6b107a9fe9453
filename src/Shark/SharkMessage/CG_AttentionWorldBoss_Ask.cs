/*
 * A protobuf contract with two required fields, an int BossId and a bool Add. Each value lives in
 * a public backing field beside a private flag that records whether its setter has run.
 */
using ProtoBuf;

namespace Shark
{
	[Message(674)]
	[ProtoContract]
	public class CG_AttentionWorldBoss_Ask
	{
        private bool BossIdHasVal;
		public int _BossId;
        private bool AddHasVal;
		public bool _Add;
		[ProtoMember(1, IsRequired = true)]
		public int BossId
		{
			get
			{
				return this._BossId;
			}
			set
			{
				this._BossId = value;
                BossIdHasVal = true;
			}
		}
		/// <summary>
		/// True once BossId has been assigned, even with 0. Writing _BossId directly leaves it
		/// false.
		/// </summary>
		public bool BossIdSpecified
		{
			get
			{
				int _ = this.BossId;
                return BossIdHasVal;
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public bool Add
		{
			get
			{
				return this._Add;
			}
			set
			{
				this._Add = value;
                AddHasVal = true;
			}
		}
		public bool AddSpecified
		{
			get
			{
				bool _ = this.Add;
                return AddHasVal;
			}
		}
	}
}
