/*
 * Protobuf contract with two required int fields, Type and BossId; each setter also raises a
 * private flag that the matching Specified property reports.
 */
using System;
using ProtoBuf;

namespace Shark
{
	[Message(673)]
	[ProtoContract]
	public class CG_GoToWanMoDao
	{
        private bool TypeHasVal;
		public int _Type;
        private bool BossIdHasVal;
		public int _BossId;
		[ProtoMember(1, IsRequired = true)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
                TypeHasVal = true;
			}
		}
		/// <summary>
		/// Stays false on a new instance; assigning Type, even 0, makes it true.
		/// </summary>
		public bool TypeSpecified
		{
			get
			{
				int _ = this.Type;
                return TypeHasVal;
			}
		}
		[ProtoMember(2, IsRequired = true)]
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
		public bool BossIdSpecified
		{
			get
			{
				int _ = this.BossId;
                return BossIdHasVal;
			}
		}
	}
}
