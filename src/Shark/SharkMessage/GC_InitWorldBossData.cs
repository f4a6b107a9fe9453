/*
 * Protobuf contract combining a repeated SMDBossData list with required longs RefreshTime and
 * LifeTime and two repeated timing lists. The lists start empty and have no set flags. The two
 * longs report through their Specified properties whether their setters ran.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[Message(676)]
	[ProtoContract]
	public class GC_InitWorldBossData
	{
        private bool RefreshTimeHasVal;
		public long _RefreshTime;
        private bool LifeTimeHasVal;
		public long _LifeTime;
		[ProtoMember(1, TypeName = "Shark.SMDBossData")]
		public List<SMDBossData> List = new List<SMDBossData>();
		[ProtoMember(2, IsRequired = true)]
		public long RefreshTime
		{
			get
			{
				return this._RefreshTime;
			}
			set
			{
				this._RefreshTime = value;
                RefreshTimeHasVal = true;
			}
		}
		public bool RefreshTimeSpecified
		{
			get
			{
				long _ = this.RefreshTime;
                return RefreshTimeHasVal;
			}
		}
		[ProtoMember(3, IsRequired = true)]
		public long LifeTime
		{
			get
			{
				return this._LifeTime;
			}
			set
			{
				this._LifeTime = value;
                LifeTimeHasVal = true;
			}
		}
		public bool LifeTimeSpecified
		{
			get
			{
				long _ = this.LifeTime;
                return LifeTimeHasVal;
			}
		}
		/// <summary>
		/// Numbered 5 though declared before field 4. Its elements are int, while ShenShiTuTengTime
		/// holds long.
		/// </summary>
		[ProtoMember(5, TypeName = "Shark.int")]
		public List<int> ShenShiBossTime = new List<int>();
		[ProtoMember(4, TypeName = "Shark.long")]
		public List<long> ShenShiTuTengTime = new List<long>();
	}
}
