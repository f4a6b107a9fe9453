/*
 * Protobuf contract with a required int WorldBossId and a repeated list of WorldBossDamageUnit
 * entries as field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[Message(677)]
	[ProtoContract]
	public class GC_WorldBossDamageList
	{
        private bool WorldBossIdHasVal;
		public int _WorldBossId;
		[ProtoMember(1, IsRequired = true)]
		public int WorldBossId
		{
			get
			{
				return this._WorldBossId;
			}
			set
			{
				this._WorldBossId = value;
                WorldBossIdHasVal = true;
			}
		}
		public bool WorldBossIdSpecified
		{
			get
			{
				int _ = this.WorldBossId;
                return WorldBossIdHasVal;
			}
		}
		/// <summary>
		/// Starts as an empty list, so an instance with no entries still has a usable, non-null
		/// List.
		/// </summary>
		[ProtoMember(2, TypeName = "Shark.WorldBossDamageUnit")]
		public List<WorldBossDamageUnit> List = new List<WorldBossDamageUnit>();
	}
}
