/*
 * Protobuf contract with a required nested SMDBossData, BossData, and a required bool,
 * IsFirstKill, each paired with a set-tracking flag.
 */
using ProtoBuf;

namespace Shark
{
	[Message(668)]
	[ProtoContract]
	public class GC_WorldBossDie
	{
        private bool BossDataHasVal;
		public SMDBossData _BossData;
        private bool IsFirstKillHasVal;
		public bool _IsFirstKill;
		[ProtoMember(1, IsRequired = true)]
		public SMDBossData BossData
		{
			get
			{
				return this._BossData;
			}
			set
			{
				this._BossData = value;
                BossDataHasVal = true;
			}
		}
		/// <summary>
		/// Requires both a non-null BossData and a prior assignment; setting BossData to null
		/// leaves this false.
		/// </summary>
		public bool BossDataSpecified
		{
			get
			{
				return this.BossData != null && BossDataHasVal;
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public bool IsFirstKill
		{
			get
			{
				return this._IsFirstKill;
			}
			set
			{
				this._IsFirstKill = value;
                IsFirstKillHasVal = true;
			}
		}
		public bool IsFirstKillSpecified
		{
			get
			{
				bool _ = this.IsFirstKill;
                return IsFirstKillHasVal;
			}
		}
	}
}
