/*
 * Protobuf contract with a required int StarSoulLevel (field 1) and a required long StarSoulCurExp
 * (field 2), each with a private flag set by its setter.
 */
using ProtoBuf;

namespace Shark
{
	[Message(687)]
	[ProtoContract]
	public class GC_EquipTunShi_Ret
	{
        private bool StarSoulLevelHasVal;
		public int _StarSoulLevel;
        private bool StarSoulCurExpHasVal;
		public long _StarSoulCurExp;
		[ProtoMember(1, IsRequired = true)]
		public int StarSoulLevel
		{
			get
			{
				return this._StarSoulLevel;
			}
			set
			{
				this._StarSoulLevel = value;
                StarSoulLevelHasVal = true;
			}
		}
		public bool StarSoulLevelSpecified
		{
			get
			{
				int _ = this.StarSoulLevel;
                return StarSoulLevelHasVal;
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public long StarSoulCurExp
		{
			get
			{
				return this._StarSoulCurExp;
			}
			set
			{
				this._StarSoulCurExp = value;
                StarSoulCurExpHasVal = true;
			}
		}
		/// <summary>
		/// False until StarSoulCurExp is assigned; setting the public field _StarSoulCurExp
		/// directly leaves it false.
		/// </summary>
		public bool StarSoulCurExpSpecified
		{
			get
			{
				long _ = this.StarSoulCurExp;
                return StarSoulCurExpHasVal;
			}
		}
	}
}
